/*
 * Provides one shared controller instance for the rejection-condition list, and adds a helper that
 * renumbers the conditions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.InvalidClause.Models;
using WELRITEC.BaseModel;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;

namespace WELRITEC.InvalidClause.Controllers
{
    /// <summary>
    /// 废标清单
    /// </summary>
    class StructuralIndicatorsController : BaseController
    {
        private StructuralIndicatorsController() 
        { 
        
        }


        private static StructuralIndicatorsController _instance = null;

        /// <summary>
        /// The instance is created on first access and returned on every later call. The private
        /// constructor stops other instances from being made.
        /// </summary>
        public static StructuralIndicatorsController Manager
        {
            get
            {
                if (_instance == null)
                    _instance = new StructuralIndicatorsController();
                return _instance;
            }
        }

        /// <summary>
        /// 格式化集合Index
        /// </summary>
        /// <param name="abandonedConditionInfoIndex"></param>
        public void FormatAbandonedConditionList(List<AbandonedConditionInfo> abandonedConditionInfoIndex)
        {
            // Sets Index to the 1-based position, so a list of three items gets 1, 2 and 3. An
            // empty list is left unchanged.
            for (int i = 0; i < abandonedConditionInfoIndex.Count; i++)
            {
                abandonedConditionInfoIndex[i].Index = i + 1;
            }
        }
    }
}
