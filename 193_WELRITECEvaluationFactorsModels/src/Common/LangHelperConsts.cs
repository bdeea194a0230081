/*
 * Lazily builds one LangHelper for this assembly's name on the first request and returns that same
 * instance on every later call.
 */
using WELRITEC.Internationalized; 

namespace WELRITEC.EvaluationFactorsModels.Common
{
   public class LangHelperConsts
    {


       private static LangHelper langHelper;

       public static LangHelper GetLangHelperInstance()
       {
           if (langHelper == null) langHelper = new LangHelper("WELRITEC.EvaluationFactorsModels");
           return langHelper;
       }
    }
}
