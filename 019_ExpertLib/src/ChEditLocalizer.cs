/*
 * Supplies Chinese captions for the date editor's Today and Clear buttons and for the OK and
 * Cancel buttons, and passes every other string id to the base Localizer.
 */
using DevExpress.XtraEditors.Controls;
namespace ExpertLib
{
    public class ChEditLocalizer : Localizer
    {
        public override string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.DateEditToday: return "今天";
                case StringId.DateEditClear: return "清除";
                case StringId.OK: return "确定";
                case StringId.Cancel: return "取消";

                // Ids not listed above fall through here, so their captions keep the base class
                // text.
                default:
                    return base.GetLocalizedString(id);
            }
        }
    }
}
