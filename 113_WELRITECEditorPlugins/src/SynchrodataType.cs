namespace WELRITEC.EditorPlugins
{
    /// <summary>
    /// Explicit values suggest the numbers may be stored; renumbering could change existing
    /// records.
    /// </summary>
    public enum SynchrodataType
    {
        SynchroBidPrice = 0,            // Корректирововать торги по участку
        SynchroDeposit = 1,             // Изменилась сумма задатка
        SynchroField = 2,               // Корректирововать торги по лоту и участку
    }

}
