/*
 * Base for platform info; isShowTemplateType stays false unless a subclass sets it.
 */
namespace WELRITEC.MaterialsManager
{
    public abstract class IPlatfomBasicInfo
    {
        public bool isShowTemplateType = false;

    }
}
