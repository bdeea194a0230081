/*
 * Returns fixed Chinese text for the Today, Clear, OK and Cancel string ids of the DevExpress
 * editor localizer, and passes every other id to the base Localizer.
 */
using System.Resources;
using DevExpress.XtraEditors.Controls;
namespace WELRITEC.DevLocalization
{
    public class DateEditLocal : DevExpress.XtraEditors.Controls.Localizer
    {
        public override string GetLocalizedString(DevExpress.XtraEditors.Controls.StringId id)
        {
            switch (id)
            {
                case DevExpress.XtraEditors.Controls.StringId.DateEditToday:
                    return "今天";//translated "Today";
                case DevExpress.XtraEditors.Controls.StringId.DateEditClear:
                    return "清除";//translated "Clear";
                case DevExpress.XtraEditors.Controls.StringId.OK:
                    return "确定";//translated "OK";
                case DevExpress.XtraEditors.Controls.StringId.Cancel:
                    return "取消";//translated "Cancel";
            }
            // Any id without a case above falls through to here, so those strings keep the base
            // localizer's text.
            return base.GetLocalizedString(id);
        }
    }
}
