/*
 * Declares a contract whose only member is the read-only ChapTerType string.
 */
namespace WELRITEC.QualificationModels.StructBaseModel
{
    public interface IBase
    {
        string ChapTerType { get; }
    }
}
