namespace WELRITEC.BidFileDataCheckV2
{
   /// <summary>
   /// 收集文件的方式
   /// </summary>
  public enum CollectFileMethodEnum
    {
      /// <summary>
      /// 原始
      /// </summary>
      Original,
      /// <summary>
      /// 多级文件夹
      /// </summary>
      MultiLevel
    }
}
