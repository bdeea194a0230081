namespace WELRITEC.BillProject.Model
{
    /// <summary>
    /// 文件信息记录
    /// </summary>
    public class FileConfig
    {
        //文件名
        public string FileName { get; set; }
    }
}
