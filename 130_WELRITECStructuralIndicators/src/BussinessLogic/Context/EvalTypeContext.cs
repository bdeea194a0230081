/*
 * Chooses and holds the evaluation-type object that customises the main form, then forwards the
 * form's setup and factor-tree calls to it. SetBehavior must run first. It reads IsPlatformEval
 * from the app settings and either keeps or creates a DefaultEvalType, or builds the platform's
 * class by name through reflection, falling back to DefaultEvalType. Each forwarding method does
 * nothing while no type has been chosen.
 */
using System;
using System.Reflection;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.StructuralIndicators.Common;

namespace WELRITEC.StructuralIndicators.BussinessLogic.Context
{
    /// <summary>
    /// 上下文类
    /// </summary>
    public class EvalTypeContext
    {
        /// <summary>
        /// 平台名称
        /// </summary>
        public string _platformName { get; set; }

        /// <summary>
        /// 具体构件类
        /// </summary>
        public  EvalTypeBase _concrectEvalTypeClass { get; set; }

        /// <summary>
        /// The type the forwarding methods use. Only SetBehavior copies it from
        /// _concrectEvalTypeClass, so setting that property has no effect until SetBehavior runs.
        /// </summary>
        private EvalTypeBase evalType;
        /// <summary>
        /// 设置行为
        /// </summary>
        public  void SetBehavior()
        {
            var isPlatformEval = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsPlatformEval");
            //如果不启用平台评标，则使用默认的行为类
            if (string.Equals(isPlatformEval, "false"))
            {
                // On this path, a type class that was already assigned is kept.
                if (_concrectEvalTypeClass == null)
                {
                    _concrectEvalTypeClass = new DefaultEvalType();
                }
            }
            else
            {
                //否则动态的加载指定的行为类
                _platformName = SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();
                // For example, a platform name "RALVOBEXService" gives "<this
                // namespace>.RALVOBEXServiceEvalType", which is the RALVOBEXServiceEvalType class.
                var typeName = $".{_platformName}EvalType";
                var assemblyName = typeof (EvalTypeContext).Assembly.GetName().Name;
                var className = typeof (EvalTypeContext).Namespace + typeName;
                // Assembly.CreateInstance returns null when no such type exists in this assembly,
                // and the next check turns that into the default type. A class that exists but
                // isn't an EvalTypeBase throws InvalidCastException.
                _concrectEvalTypeClass = (EvalTypeBase) Assembly.Load(assemblyName).CreateInstance(className);
                if (_concrectEvalTypeClass == null)
                {
                    _concrectEvalTypeClass = new DefaultEvalType();
                }
            }
            evalType = _concrectEvalTypeClass;
        }

        /// <summary>
        /// 执行行为类的自定义窗体
        /// </summary>
        /// <param name="frm"></param>
        public void InitialCustomComponent(FrmMain frm)
        {
            if (evalType == null)
            {
                return;
            }
            // Order matters here: InitialCustomComponent stores the form in the type, and
            // InitialListControls and InitialScoreMethod then read it.
            evalType.IntialDefaultComponent(frm);
            evalType.InitialCustomComponent(frm);
            evalType.InitialListControls();
            evalType.InitialFirmAptitude();
            evalType.InitialScoreMethod();
        }
        /// <summary>
        /// Relies on the form stored by InitialCustomComponent, which must run before this.
        /// </summary>
        public void InitialEvalMethod(FrmMain frm)
        {
            if (evalType == null)
            {
                return;
            }
            evalType.InitialEvalMethod();
        }

        public void InitTreeOperator(WELRITEC.BaseModel.EvaluationFactors.Factor factorType)
        {
            if (evalType == null)
            {
                return;
            }
            evalType.InitTreeOperator(factorType);
        }
        public void InitFactorContent(WELRITEC.BaseModel.EvaluationFactors.Factor factorType)
        {
            if (evalType == null)
            {
                return;
            }
            evalType.InitFactorContent(factorType);
        }
        /// <summary>
        /// The type decides whether to pass this on to its current method object.
        /// </summary>
        public void AddNewScoreSubFactor(WELRITEC.BaseModel.EvaluationFactors.Factor factorTypeClassName)
        {
            if (evalType == null)
            {
                return;
            }
            evalType.AddNewScoreFactor(factorTypeClassName);
        }
    }
}
