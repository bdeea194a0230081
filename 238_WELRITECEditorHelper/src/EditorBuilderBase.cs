/*
 * Base class for the per-plugin builders. It holds the loaded plugin object in editor and supplies
 * the shared steps that EditorBuildManager calls in this order: InitEditorFromDll, InitData,
 * AddToParent, BindReveivePluginMsg and AddEditorToMainPanel. Each subclass supplies the plugin
 * name, which is used both to load the DLL and to match the config, plus InitData and the message
 * binding. Steps that need plugin features first check whether editor is an IPluginInterfaceBase
 * or a Form. When editor is neither, they succeed without doing anything.
 */
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.EditorPlugins;
using WELRITEC.PluginHelper;
using System.Windows.Forms;
using WELRITEC.BaseHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using Comm.Library.Log;

namespace WELRITEC.EditorHelper
{
    public abstract class EditorBuilderBase
    {
        /// <summary>
        /// 使用时给每个builder添加编辑插件名
        /// </summary>
        public abstract string editorPluginName { get; }

        /// <summary>
        /// 编辑器插件
        /// </summary>
        public object editor { get; set; }

        /// <summary>
        /// 根据编辑器dll名，初始化编辑器
        /// </summary>
        /// <returns></returns>
        public  virtual bool InitEditorFromDll(string stratPath, string pluginName)
        {
            // editor is replaced only on a non-null result, so a failed load leaves any object
            // from an earlier build in place while the method returns false.
            var editorResult = PluginHelper.PluginHelper.InvokeDll(stratPath, pluginName);
            if (editorResult != null)
            {
                editor = editorResult;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 将编辑器添加到主面板
        /// </summary>
        /// <returns></returns>
        public virtual bool AddEditorToMainPanel(Panel panelMain)
        {
            try
            {
                // Editors that are not a Form are not placed in the panel, and that still counts
                // as success. The panel work runs in the delegate passed to
                // BidFileMakerMainForm.ControlInvoke.
                if (editor != null && editor is Form form)
                    BidFileMakerHelper.BidFileMakerMainForm.ControlInvoke(new MethodInvoker(delegate
                        {
                            // Hides every control already in the panel, including editors built
                            // earlier, so only this one is visible. Old forms are kept and hidden,
                            // not removed.
                            foreach (Control ctl in panelMain.Controls)
                            {
                                ctl.Visible = false;
                            }
                            if (!panelMain.Controls.Contains(form))
                            {
                                // A Form must have TopLevel set to false before WinForms allows it
                                // to be added as a child control. It is also made borderless and
                                // docked to fill the panel.
                                form.TopLevel = false;
                                form.FormBorderStyle = FormBorderStyle.None;
                                form.Dock = DockStyle.Fill;
                                form.Visible = true;
                                panelMain.Controls.Add(form);
                            }
                            else
                            {
                                // A form already in the panel is only made visible again, which
                                // avoids adding it twice.
                                form.Visible = true;
                            }
                        
                    }), false);
                else
                {
                    return true;
                }
                return true;
            }
            catch
            {
                // Any exception caught here becomes false, which ends the build before item.Editor
                // is set.
                return false;
            }
        }

        /// <summary>
        ///  初始化编辑器额外信息
        /// </summary>
        public virtual void AddExtraFormToRightPanel(Panel panelRight)
        {
            // Does nothing by default; a subclass can override it to fill panelRight.
            return;
        }

        /// <summary>
        /// 绑定接收编辑器通知消息处理
        /// </summary>
        /// <returns></returns>
        public abstract bool BindReveivePluginMsg(Action<BroadcastMsg> ReveivePluginMsg);

        /// <summary>
        /// 获取编辑器额外信息
        /// </summary>
        /// <returns></returns>
        public virtual Control GetExtralControl()
        {
            IPluginInterfaceBase b1;
            // Returns the plugin's ExtraEditForm() result only when that result is a Control. A
            // non-plugin editor, a null result or a result of another type all give null.
            if (editor != null && editor is IPluginInterfaceBase)
            {
                b1 = editor as IPluginInterfaceBase;
                object obj = b1.ExtraEditForm();
                Control control;
                if (obj != null)
                {
                    control = obj as Control;
                    if (control != null)
                        return control;
                }
            }
            return (Control)null;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <returns></returns>
        public abstract bool InitData(string editBufferPath, BidFileIndexItem bidFileIndexItem, Dictionary<string, string> dic, TransferMessageHandle transferMessage, object bidFileItemListObj = null);

        /// <summary>
        /// 根据parentItem添加到相应得节点下
        /// </summary>
        /// <returns></returns>
        public virtual bool AddToParent(BidFileIndexItem parentItem)
        {
            try
            {
                // A missing parent, a parent without a plugin editor, or no editor here is not an
                // error, and the method returns true. This step relies on InitEditorFromDll having
                // set editor already.
                if (parentItem != null && parentItem.Editor != null && parentItem.Editor is IPluginInterfaceBase pib && editor != null)
                {
                    var editoInter = editor as IPluginInterfaceBase;
                    // The Contains check keeps the parent's editorList free of duplicates when the
                    // same editor is attached again.
                    if (!pib.editorList.Contains(editoInter))
                    {
                        pib.editorList.Add(editoInter);
                    }
                }
                return true;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog($"添加插件到父级插件列表中报错", ex);
                return false;
            }
        }
    }
}
