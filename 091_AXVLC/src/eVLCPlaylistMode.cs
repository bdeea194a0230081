/*
 * Named integer codes for playlist modes.
 */
namespace AXVLC
{
    public enum eVLCPlaylistMode
    {
        VLCPlayListInsert = 1,
        /// <summary>
        /// Each AndGo value adds 8 to its base value, so 1 + 8 = 9.
        /// </summary>
        VLCPlayListInsertAndGo = 9,
        VLCPlayListReplace = 2,
        VLCPlayListReplaceAndGo = 10,
        VLCPlayListAppend = 4,
        VLCPlayListAppendAndGo = 12,
        VLCPlayListCheckInsert = 16
    }
}
