/*
 * Copies local files into a folder the user picks in a FolderBrowserDialog. ExportFile handles one
 * file; two ExportFiles overloads handle a batch and differ only in how target names are given,
 * either as a parallel list or as a map keyed by source path. Success returns true and failure
 * reports its reason through errorMsg, which stays empty when the user cancels or declines an
 * overwrite. The batch methods share three instance fields. copyfile remembers an overwrite
 * approval for the rest of a run, cancelExport records a cancellation, and exportFailed changes
 * naming during the retry that follows a PathTooLongException. Because this state lives on the
 * instance, one export should finish before another begins on it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace WELRITEC.ProjectManagerCommonInfo.Controller
{
    public class ExportController
    {
        private static readonly object _obj = new object();
        private static ExportController instance = null;

        public static  ExportController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // The second null test inside the lock stops a thread that waited on the
                        // lock from replacing an instance another thread has just created.
                        if (instance == null)
                            instance = new ExportController();
                    }
                }

                return instance;
            }
        }
        /// <summary>
        /// 单独文件导出
        /// </summary>
        /// <param name="soursePath"></param>
        /// <returns></returns>
        public bool  ExportFile(string soursePath, out string errorMsg,out string dirPath,string dirFileName=null)
        {
          
            // The outputs are set first so the out parameters have values on every path.
            errorMsg = "";
            dirPath = "";
            try
            {
                if (!string.IsNullOrEmpty(soursePath))
                {
                    if (File.Exists(soursePath))
                    {
                        string fileName = "";
                        // The name comes from dirFileName with its extension dropped, and the
                        // extension always comes from the source. For example, source C:\in\a.pdf
                        // with dirFileName Bid.docx gives Bid.pdf. A dirFileName such as .docx has
                        // an empty name part, so it is kept whole and the target becomes
                        // .docx.pdf.
                        if(!string.IsNullOrEmpty(dirFileName))
                        {
                            if (string.IsNullOrEmpty(Path.GetFileNameWithoutExtension(dirFileName)))
                            {
                                fileName = dirFileName;
                            }
                            else
                            {
                                fileName = Path.GetFileNameWithoutExtension(dirFileName);
                            }
                                
                        }
                        else
                        {
                            fileName = Path.GetFileNameWithoutExtension(soursePath);
                        }
                        string extension = Path.GetExtension(soursePath);
                        // The using block disposes the dialog. Cancelling returns false with
                        // errorMsg still empty, which is how a caller tells a cancel from an
                        // error.
                        using (FolderBrowserDialog folder = new FolderBrowserDialog())
                        {
                            string str = "选择导出路径";
                            folder.Description = str;
                            if (folder.ShowDialog() == DialogResult.OK)
                            {
                                // An existing file with the same name is overwritten without
                                // asking, unlike in the batch methods. dirPath is set only after
                                // the copy has succeeded.
                                File.Copy(soursePath, Path.Combine(folder.SelectedPath, fileName + extension), true);
                                dirPath = folder.SelectedPath;
                                return true;
                            }
                        }
                        return false;
                    }
                    else
                    {
                        errorMsg = "文件不存在";
                        dirPath = "";
                        return false;
                    }
                }
                else
                {
                    errorMsg = "文件地址为空";
                    dirPath = "";
                    return false;
                }
            }
            catch (PathTooLongException ex)
            {
               
                // After showing the message, the method calls itself with dirFileName null. The
                // user picks a folder again and the source's own name is used. If the path is
                // still too long, this repeats until the user cancels or the copy succeeds.
                errorMsg = ex.Message;
                MessageBox.Show(errorMsg, "提示");
               return ExportFile(soursePath,out errorMsg,out dirPath,null);
            }

            catch (System.Exception ex)
            {
                // Any other exception returns false with its message and shows no dialog.
                errorMsg = ex.Message;
                return false;
              
            }
        }
        /// <summary>
        /// Set only by the PathTooLongException handlers just before they retry. While it is true,
        /// the list overload names each file after the selected folder.
        /// </summary>
        bool exportFailed = false;
       
        /// <summary>
        /// 导出多文件方法
        /// </summary>
        /// <param name="soursePaths">文件源路径集合</param>
        /// <param name="dictionary">多文件是否生成到文件夹下，为空时直接导出文件到文件中</param>
        /// <returns></returns>
        public bool ExportFiles(string[] soursePaths, string dictionary, out string errorMsg, out string dirPath, List<string> dirFileName = null)
        {
            // The dialog created below is disposed in the finally block, which covers the early
            // returns inside the try and the retry path too.
            errorMsg = "";
            dirPath = "";
            FolderBrowserDialog folderDailog = new FolderBrowserDialog();
         try
         {

             folderDailog.Description = "选择导出路径";
             if (folderDailog.ShowDialog() == DialogResult.OK)
             {
                 // Before anything is exported, the entry with the longest target name is
                 // test-copied. A too-long path then fails before a partial export instead of
                 // halfway through the loop.
                 if (dirFileName!=null)
                 {
                     bool isSusscess =false;
                     bool probeCopied = false;
                     string msg = "";
                     string itemPath = "";
                     int index = 0;
                     try
                     {
                         //路径最长的
                         for (int i = 1; i < dirFileName.Count; i++)
                         {
                             // Ties go to the later entry because the test is not-greater. For
                             // example, lengths 5, 8, 8 give index 2. An empty list leaves index
                             // 0; looking that up throws, the inner catch handles it, and the
                             // method returns false.
                             if (!(dirFileName[index].Length > dirFileName[i].Length))
                             {
                                 index = i;
                             }
                         }
                         if (!string.IsNullOrEmpty(dictionary))
                         {
                             itemPath = Path.Combine(folderDailog.SelectedPath, dictionary);
                            

                             if (!Directory.Exists(itemPath))
                             {
                                 Directory.CreateDirectory(itemPath);
                             }
                         }
                         else
                         {
                             itemPath = folderDailog.SelectedPath;
                         }

                         // If a file with the probe name already exists, it is neither copied over
                         // nor deleted, and the probe counts as passed.
                         if (File.Exists(Path.Combine(itemPath, dirFileName[index])))
                         {
                             isSusscess = true;
                         }
                         else
                         {
                             // The probe uses the dirFileName entry exactly as written. The main
                             // loop instead builds the name from its name part and an extension.
                             File.Copy(soursePaths[index], Path.Combine(itemPath, dirFileName[index]), true);
                             probeCopied = true;
                             isSusscess = true;
                         }
                     }
                     catch (PathTooLongException ex)
                     {
                         msg = ex.Message;
                         isSusscess = false;
                     }

                     catch (System.Exception ex)
                     {
                         msg = ex.Message;
                         isSusscess = false;
                     }
                     finally
                     {
                         //最长路径文件判断是否存在情况下删除
                         if (probeCopied && File.Exists(Path.Combine(itemPath, dirFileName[index])))
                         {
                             // Only a file the probe created itself is deleted. The probeCopied
                             // guard protects a file of the same name that was already there.
                             File.Delete(Path.Combine(itemPath, dirFileName[index]));
                         }
                     }
                     // A failed probe returns its exception message. Because the inner catch has
                     // already handled the exception, a long path found here does not start the
                     // outer retry.
                     if (!isSusscess)
                     {
                         errorMsg=msg;
                         return false;
                     }
                 }

                 // Sources are processed in order. An empty or missing path stops the batch with
                 // false, and files copied in earlier iterations stay in the target.
                 for (int i = 0; i < soursePaths.Length; i++)
                 {
                     if (!string.IsNullOrEmpty(soursePaths[i]))
                     {
                         if (File.Exists(soursePaths[i]))
                         {
                             string fileName = "";
                             if (dirFileName != null)
                             {
                                 // dirFileName is read by the same index as soursePaths, so it
                                 // needs one entry per source. With fewer entries the lookup
                                 // throws, and the outer general catch returns false. An empty
                                 // entry falls back to the source's own name.
                                 if (!string.IsNullOrEmpty(dirFileName[i]))
                                 {
                                     if (string.IsNullOrEmpty(Path.GetFileNameWithoutExtension(dirFileName[i])))
                                     {
                                         fileName = dirFileName[i];
                                     }
                                     else
                                     {
                                         fileName = Path.GetFileNameWithoutExtension(dirFileName[i]);
                                     }
                                 }
                                 else
                                 {
                                     fileName = Path.GetFileNameWithoutExtension(soursePaths[i]);
                                 }
                                 //重命名文件抛出异常时，使用选择的导出文件夹的文件名为新导出的文件命
                                 if(exportFailed)
                                 {
                                     // During the retry, the name becomes the last segment of the
                                     // selected folder; for example, D:\out\Bids gives Bids. Every
                                     // file in the batch then gets that same name, so the
                                     // overwrite prompt decides what happens to the second and
                                     // later files.
                                     fileName = Path.GetFileName(folderDailog.SelectedPath);
                                 }

                             }
                             else
                             {
                                 fileName = Path.GetFileNameWithoutExtension(soursePaths[i]);
                             }

                             string extension = ""; ;
                             if (dirFileName != null)
                             {
                                 // The extension comes from dirFileName when it has one, otherwise
                                 // from the source. So Bid.docx for source a.pdf stays Bid.docx,
                                 // unlike in ExportFile.
                                 if (string.IsNullOrEmpty(Path.GetExtension(dirFileName[i])))
                                 {
                                     extension = Path.GetExtension(soursePaths[i]);
                                 }
                                 else
                                 {
                                     extension = Path.GetExtension(dirFileName[i]);
                                 }
                             }
                             else
                             {
                                 extension = Path.GetExtension(soursePaths[i]);
                             }
                             string itemPath = "";
                             // The target folder is worked out again for every file. The subfolder
                             // is created on the first pass and then exists for the passes that
                             // follow.
                             if (!string.IsNullOrEmpty(dictionary))
                               {
                                  
                                 itemPath = Path.Combine(folderDailog.SelectedPath, dictionary);
                                 
                                 if (!Directory.Exists(itemPath))
                                 {
                                     Directory.CreateDirectory(itemPath);
                                 }
                             }
                             else
                             {
                                 itemPath = folderDailog.SelectedPath;
                             }
                             if (File.Exists(Path.Combine(itemPath, fileName + extension)))
                             {
                                 // copyfile is true only after the user answered Yes earlier in
                                 // this run. Later clashes are then overwritten without another
                                 // prompt.
                                 if (copyfile)
                                 {
                                     File.Copy(soursePaths[i], Path.Combine(itemPath, fileName + extension), true);
                                 }
                                 else
                                 {
                                     // Yes keeps the batch going and stops further prompts. No
                                     // ends the run with false and empty outputs. Files copied
                                     // before this point are not removed.
                                     if (DialogResult.Yes == MessageBox.Show("已存在同名文件，是否覆盖同名文件", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                     {
                                         copyfile = true;
                                         cancelExport = false;
                                         File.Copy(soursePaths[i], Path.Combine(itemPath, fileName + extension), true);
                                     }
                                     else
                                     {
                                         copyfile = false;
                                         errorMsg = "";
                                         dirPath = "";
                                         cancelExport = true;
                                         return false;
                                     }
                                 }

                             }
                             else
                             {
                                 File.Copy(soursePaths[i], Path.Combine(itemPath, fileName + extension), true);
                             }

                             // dirPath ends up as the folder of the last file copied.
                             dirPath = itemPath;
                         }
                         else
                         {
                             errorMsg = "文件不存在";
                             dirPath = "";
                             // copyfile is cleared on these failures so the next run asks again
                             // before overwriting.
                             copyfile = false;
                             return false;
                         }
                     }
                     else
                     {
                         errorMsg = "文件地址为空";
                         dirPath = "";
                         copyfile = false;
                         return false;
                     }
                 }
                 // The flags are reset at the end of a successful export, so state does not
                 // carry into the next export.
                 exportFailed = false;
                 copyfile = false;
                 cancelExport = false;
                 return true;
             }
             else
             {
                 // A cancelled folder dialog is recorded as a cancellation and returns false with
                 // errorMsg empty.
                 cancelExport = true;
                 return false;
             }
         }
         catch (PathTooLongException ex)
         {
             // A long path found in the main loop shows the message, switches naming through
             // exportFailed, and calls this method again with the same arguments, which opens the
             // dialog again. exportFailed and copyfile are cleared afterwards whatever the result,
             // so the next run starts with normal naming and prompts.
             errorMsg = ex.Message;
             MessageBox.Show(errorMsg + "请您重新创建或选择较短的文件夹名作为导出文件的名称", "提示");
             exportFailed = true;
             if (ExportFiles(soursePaths, dictionary, out errorMsg, out dirPath,dirFileName))
             {
                 exportFailed = false;
                 copyfile = false;

                 if (cancelExport)
                 {
                     return false;
                 }
                 return true;
             }
             else
             {
                 exportFailed = false;
                 copyfile = false;
                 return false;
             }

         }

         catch (System.Exception ex)
            {
                // Other failures, including an index past the end of dirFileName, return the
                // exception message.
                errorMsg = ex.Message;
                copyfile = false;
                return false;

            }
         finally
            {
                // Each call disposes its own dialog, including a call made as a retry.
                folderDailog.Dispose();
            }

        }


        /// <summary>
        /// Approval to overwrite existing files, kept across the iterations of one batch and reset
        /// when the batch ends.
        /// </summary>
        bool copyfile = false;
        /// <summary>
        /// Records whether the last batch ended because the user cancelled the folder dialog or
        /// declined an overwrite.
        /// </summary>
        bool cancelExport = false;
        /// <summary>
        /// 导出多文件方法
        /// </summary>
        /// <param name="soursePaths">文件源路径集合</param>
        /// <param name="dictionary">多文件是否生成到文件夹下，为空时直接导出文件到文件中</param>
        /// <returns></returns>
        public bool ExportFiles(string[] soursePaths, string dictionary, out string errorMsg, out string dirPath, Dictionary<string,string> fileNameDictionary)
        {
            // Follows the same flow as the list overload but runs no probe, and exportFailed does
            // not change the naming here.
            errorMsg = "";
            dirPath = "";
            FolderBrowserDialog folderDailog = new FolderBrowserDialog();
            try
            {

                
                folderDailog.Description = "选择导出路径";
                if (folderDailog.ShowDialog() == DialogResult.OK)
                {
                    for (int i = 0; i < soursePaths.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(soursePaths[i]))
                        {
                            if (File.Exists(soursePaths[i]))
                            {
                                string fileName = "";
                                if (fileNameDictionary != null)
                                {
                                    // The keys are compared with the full source path by ordinal
                                    // equality. The first matching value is used as the name as it
                                    // stands, and the source extension is added; for example, key
                                    // C:\in\a.pdf with value Bid gives Bid.pdf.
                                    foreach (var file in fileNameDictionary)
                                    {
                                        if (file.Key == soursePaths[i])
                                        {
                                            fileName = file.Value;
                                             break;
                                        }
                                        fileName = Path.GetFileNameWithoutExtension(soursePaths[i]);
                                    }
                                }
                                else
                                {
                                    fileName = Path.GetFileNameWithoutExtension(soursePaths[i]);
                                }

                                string extension = Path.GetExtension(soursePaths[i]);
                                string itemPath = "";
                                if (!string.IsNullOrEmpty(dictionary))
                                {

                                    itemPath = Path.Combine(folderDailog.SelectedPath, dictionary);
                                   

                                    if (!Directory.Exists(itemPath))
                                    {
                                        Directory.CreateDirectory(itemPath);
                                    }
                                }
                                else
                                {
                                    itemPath = folderDailog.SelectedPath;
                                }

                                // Clashes are handled as in the list overload: overwrite silently
                                // after an earlier Yes, otherwise ask, and stop the batch on No.
                                if (File.Exists(Path.Combine(itemPath, fileName + extension)))
                                {
                                    if (copyfile)
                                    {
                                        File.Copy(soursePaths[i], Path.Combine(itemPath, fileName + extension), true);
                                    }
                                    else
                                    {
                                        if (DialogResult.Yes == MessageBox.Show("已存在同名文件，是否覆盖同名文件", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                        {
                                            copyfile = true;
                                            cancelExport = false;
                                            File.Copy(soursePaths[i], Path.Combine(itemPath, fileName + extension), true);
                                        }
                                        else
                                        {
                                            copyfile = false;
                                            errorMsg = "";
                                            dirPath = "";
                                            cancelExport = true;
                                            return false;
                                        }
                                    }


                                   
                                }
                                else
                                {
                                    File.Copy(soursePaths[i], Path.Combine(itemPath, fileName + extension), true);
                                 

                                }
                                dirPath = itemPath; 
                            }
                            else
                            {
                                errorMsg = "文件不存在";
                                dirPath = "";
                                return false;
                            }
                        }
                        else
                        {
                            errorMsg = "文件地址为空";
                            dirPath = "";
                            return false;
                        }
                    }
                    // A finished batch clears all three shared flags.
                    exportFailed = false;
                    copyfile = false;
                    cancelExport = false;
                    return true;
                }
                else
                {
                    cancelExport=true;
                    return false;
                }
            }
            catch (PathTooLongException ex)
            {
                errorMsg = ex.Message;
                MessageBox.Show(errorMsg + "请您重新创建或选择较短的文件夹名作为导出文件的名称", "提示");
                exportFailed = true;
                // A too-long path retries once more with the same map after reopening the dialog.
                // The flags are then cleared as in the list overload.
                if (ExportFiles(soursePaths, dictionary, out errorMsg, out dirPath, fileNameDictionary))
                {
                    exportFailed = false;
                    copyfile = false;

                    if (cancelExport)
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    exportFailed = false;
                    copyfile = false;
                    return false;
                }

            }

            catch (System.Exception ex)
            {
                errorMsg = ex.Message;
                copyfile = false;
                return false;


            }

        }
    }
}
