using System;
using System.Windows.Forms;

namespace WELRITEC.Membership.Interface
{
    /// <summary>
    /// 登录控件（账号密码、CA、扫码登录），由LoginFactory创建并放入FrmLogin
    /// </summary>
    public interface ILogin
    {
        /// <summary>
        /// 忘记密码
        /// </summary>
        event EventHandler ForgetPwdEvent;

        /// <summary>
        /// 注册
        /// </summary>
        event EventHandler RegisterEvent;

        /// <summary>
        /// 登录完成，关闭登录窗口
        /// </summary>
        event EventHandler CloseEvent;

        /// <summary>
        /// 切换登录方式
        /// </summary>
        event EventHandler ChangedLoginType;

        /// <summary>
        /// 控件本身
        /// </summary>
        Control LoginControl { get; }

        /// <summary>
        /// 是否已登录成功
        /// </summary>
        bool IsLoginSuccess { get; set; }

        /// <summary>
        /// 刷新CA列表
        /// </summary>
        void InitialezeCaList();

        /// <summary>
        /// 设置登录界面（true：CA登录）
        /// </summary>
        void SetLoginUI(bool isCALogin);

        /// <summary>
        /// 停止登录线程
        /// </summary>
        void StopThread();
    }
}
