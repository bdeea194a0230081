/*
 * Holds one shared builder and edit path, and runs the fixed build sequence for a selected index
 * item. The steps are: load the plugin DLL, initialise its data, register it with the parent
 * plugin, bind the message callback, and show it in the panel. EditorBuildController calls
 * SetBuilder and SetParam just before SetEditorToForm, and those two calls must come first. Each
 * step that returns false stops the chain, and item.Editor is set only when every step succeeds.
 */
using WELRITEC.BaseModel;
using WELRITEC.EditorHelper.Model;
using WELRITEC.EditorPlugins;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.EditorHelper.Controller;
using Comm.Library.Log;

namespace WELRITEC.EditorHelper.BuildLib
{
    /// <summary>
    /// 用于管理和构建编辑插件
    /// </summary>
    public class EditorBuildManager
    {
        /// <summary>
        /// 当前使用的builder
        /// </summary>
        private EditorBuilderBase editorBuilder;

        /// <summary>
        /// 编辑文件路径
        /// </summary>
        private string editPath;

        /// <summary>
        /// Created lazily by the BuildManager getter. Every caller shares this one instance,
        /// together with the builder and path set last.
        /// </summary>
        private static EditorBuildManager buildManager;

        public static EditorBuildManager BuildManager
        {
            get {
                if(buildManager == null)
                {
                    buildManager = new EditorBuildManager();
                }
                return buildManager; }
        }

        /// <summary>
        /// 设置builder
        /// </summary>
        public void SetBuilder(EditorBuilderBase editorBuilder)
        {
            this.editorBuilder = editorBuilder;
        }

        /// <summary>
        ///  设置编辑路径
        /// </summary>
        /// <param name="bidFileEditPath"></param>
        public void SetParam(string bidFileEditPath)
        {
            editPath = bidFileEditPath;
        }

        /// <summary>
        /// 设置窗体并显示
        /// </summary>
        /// <returns></returns>
        public bool SetEditorToForm(BidFileIndexItem item,BidFileIndexItem parentItem, TransferMessageHandle transferMessageHandle, Dictionary<string, string> paramDic, Panel panelMain, Action<BroadcastMsg> ReveivePluginMsg, List<BidFileIndexItem>  bidFileIndexItems = null)
        {
            try
            {
                // An item that already holds an editor is not rebuilt. The call returns true at
                // once, without re-showing it in panelMain or rebinding the callback.
                if(item.Editor != null)
                {
                    return true;
                }

                // 初始化编辑器
                if (!editorBuilder.InitEditorFromDll(Application.StartupPath, editorBuilder.editorPluginName))
                {
                    // Nothing was loaded for this builder's plugin name under
                    // Application.StartupPath, so the remaining steps are skipped.
                    return false;
                }

                // 打开编辑器文件
                if (!editorBuilder.InitData(editPath,item, paramDic, transferMessageHandle,bidFileIndexItems))
                {
                    // editPath is the value from the most recent SetParam call. bidFileIndexItems
                    // goes to the plugin's list argument, but only builders that forward it pass
                    // it on.
                    return false;
                }

                // 添加到父级
                if (!editorBuilder.AddToParent(parentItem))
                {
                    // AddToParent uses the editor loaded above, so this step must come after
                    // InitEditorFromDll.
                    return false;
                }

                // 绑定回调
                if (!editorBuilder.BindReveivePluginMsg(ReveivePluginMsg))
                {
                    // The callback is bound only after the plugin is initialised and attached to
                    // its parent.
                    return false;
                }

                if (!editorBuilder.AddEditorToMainPanel(panelMain))
                {
                    return false;
                }
                // Stored last, so a failed build leaves item.Editor null and the next selection
                // starts the whole sequence again. The builder's editor is the object loaded in
                // this call.
                item.Editor = editorBuilder.editor;

                return true;
            }
            catch(Exception ex)
            {
                // Covers exceptions that escape the builder steps, such as a null item or no
                // builder having been set.
                LogHelper.WriteLog("创建Editor失败！",ex);
                return false;
            }
        }
    }
}
