/*
 * A lazily created singleton with three input checks. Each check returns false for null or empty
 * text and true for anything else, so whitespace-only input counts as filled.
 */
using System;

namespace WELRITEC.InventInfo.Controller
{
    /// <summary>
    /// 合理性验证控制器
    /// </summary>
    internal class ValidateController
    {
        #region 单例声明

        private static readonly object _obj = new object();

        private static ValidateController instance = null;

        public static ValidateController Instance
        {
            get
            {
                // The lock is taken only while the field is null, and a new instance is assigned
                // inside it.
                if (ValidateController.instance == null)
                {
                    lock (ValidateController._obj)
                    {
                        ValidateController.instance = new ValidateController();
                    }
                }
                return ValidateController.instance;
            }
        }
        #endregion

        /// <summary>
        /// 私有构造方法
        /// </summary>
        private ValidateController()
        { 
            
        }


        /// <summary>
        /// 验证联系人是否为空
        /// </summary>
        /// <param name="txt"> 联系人姓名输入框内容 </param>
        /// <returns></returns>
        internal bool IsContactFinish(string txt)
        {
            // Only null or "" fail. A string of spaces passes.
            if (String.IsNullOrEmpty(txt))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否填写电话
        /// </summary>
        /// <param name="txt">电话输入框内容</param>
        /// <returns></returns>
        internal bool IsPhoneFinish(string txt)
        {

             // Same rule as the contact check, and no phone format is checked.
             if (String.IsNullOrEmpty(txt))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 是否填写邮箱
        /// </summary>
        /// <param name="txt">邮箱输入框内容</param>
        /// <returns></returns>
        internal bool IsEmailFinish(string txt)
        {
            // Any non-empty text passes, and no email format is checked.
            if (String.IsNullOrEmpty(txt))
            {
                return false;
            }
            return true;
        }
    }
}
