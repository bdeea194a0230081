/*
 * Row actions, and whether a pack list shows opening status.
 */
namespace WELRITEC.RemoteBidOpening.Common
{
    public enum EnumOperType
    {
        EnterOpeningTool,   //进入开标室
        WatchOpeningResult, //查看开标结果
        Unkonwn             //未知
    }
    public enum EnumShowStyle { 
    
        HasStatus,      //开标状态
        NoStatus        //非开标状态
    }
}
