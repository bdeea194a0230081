namespace WELRITEC.BiddingTemplateMakerNew.Modal
{
	/// <summary>
	///	填充数据的控件类型
	/// </summary>
	public enum DataItemEditType
	{
		/// <summary>
		///	下拉框控件
		/// </summary>
		dropdownlist,
		/// <summary>
		/// 输入编辑框
		/// </summary>
		edit,
		/// <summary>
		/// 日期选择框
		/// </summary>
		dateTimePicker,
		/// <summary>
		/// 多行文本编辑框
		/// </summary>
		stringArea
	}
}
