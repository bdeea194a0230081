using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using WELRITEC.StructuralIndicators.Common;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 评审步骤辅助：步骤图标、步骤加入列表、评标步骤模板（每个模板一个文件，存于步骤导航配置文件旁的 Templates 目录）。
    /// </summary>
    public static class StepHelper
    {
        public static string TemplatePath
        {
            get { return Path.Combine(Path.GetDirectoryName(Consts.EvalStepMenuFile), "Templates"); }
        }

        /// <summary>
        /// 步骤图标：[0] 常态，[1] 选中
        /// </summary>
        public static Image[] GetStepIcons(string stepType)
        {
            Image icon = global::WELRITEC.StructuralIndicators.Properties.Resources.Made;
            return new Image[] { icon, icon };
        }

        public static void AddStepToList(EvalStep evalStep, List<EvalStep> evalStepList)
        {
            evalStepList.Add(evalStep);
        }

        /// <summary>
        /// 是否已存在相同步骤的模板；isDelete 为 true 时删除它
        /// </summary>
        public static bool IsExistsTemplate(List<EvalStep> evalStepList, bool isDelete)
        {
            string file = GetTemplateFile(evalStepList);
            bool exists = File.Exists(file);
            if (exists && isDelete)
            {
                File.Delete(file);
            }
            return exists;
        }

        public static void AddTemplate(List<EvalStep> evalStepList)
        {
            Directory.CreateDirectory(TemplatePath);
            EvalStep.SerializerToFile(evalStepList, GetTemplateFile(evalStepList));
        }

        /// <summary>
        /// 所有评标步骤模板
        /// </summary>
        public static List<List<EvalStep>> GetTemplates()
        {
            var templates = new List<List<EvalStep>>();
            if (Directory.Exists(TemplatePath))
            {
                foreach (var file in Directory.GetFiles(TemplatePath, "*.xml").OrderBy(x => File.GetCreationTime(x)))
                {
                    templates.Add(EvalStep.DeserializerFromFile(file));
                }
            }
            return templates;
        }

        private static string GetTemplateFile(List<EvalStep> evalStepList)
        {
            string key = string.Join("|", evalStepList.Select(x => x.StepType + ":" + x.StepName));
            using (var md5 = MD5.Create())
            {
                string name = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(key))).Replace("-", "");
                return Path.Combine(TemplatePath, name + ".xml");
            }
        }
    }
}
