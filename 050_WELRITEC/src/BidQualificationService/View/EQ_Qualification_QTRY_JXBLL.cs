/*
 * Builds one automatic-fill entry per company from the model's qualification records. Each entry
 * records the chapter type, the company, how many certificates it holds and their names joined as
 * angle-bracketed text.
 */
using System;

using System.Collections.Generic;

using System.Linq;


using WELRITEC.BaseHelper;


using System.Windows.Forms;

using WELRITEC.QualificationModels.StructModel;

using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.BaseModel;



namespace WELRITEC.BidQualificationService.View
{
    public class EQ_Qualification_QTRY_JXBLL : BLLBase
    {
        ModelBase model;
        public EQ_Qualification_QTRY_JXBLL(ModelBase t)
            : base(t)
        {
            model = t;

        }

        public override List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
        {
            List<StuctAutoValue> myAutos = new List<StuctAutoValue>();

            // A null or empty list skips the grouping, so the caller gets an empty list rather
            // than null.
            List<Qualification> qList = QualificationModels.BidFileModel.CommonHelper.TypeChangeForItoT<Qualification>(model.Qualifications);

            if (qList?.Count > 0)
            {
                // Company names are collected in first-seen order, so the entries come out in the
                // order companies first appear in the records.
                List<string> companys = new List<string>();
                foreach (var item in qList)
                {
                    if (!companys.Contains(item.CompanyName))
                    {
                        companys.Add(item.CompanyName);
                    }
                }

                companys.ForEach(company =>
                {

                    StuctAutoValue stuctAutoValue = new StuctAutoValue();
                    stuctAutoValue.RelChapterType = chapterType;
                    stuctAutoValue.CompanyName = company;
                    // For example, records A/cert1, B/cert2, A/cert3 give A a Count of 2 with
                    // "<cert1><cert3>", and B a Count of 1 with "<cert2>".
                    List<Qualification> qlist = qList.FindAll(o => o.CompanyName.Equals(company));
                    stuctAutoValue.Count = qlist.Count;
                    string all = "";
                    foreach (var q in qlist)
                    {
                        all += string.Format("<{0}>", q.CertificateName);
                    }
                    stuctAutoValue.DataValue += all;
                    myAutos.Add(stuctAutoValue);

                });

            }

            return myAutos;
        }

    }
}
