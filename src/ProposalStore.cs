/*
 * The words an account's proposals must leave out, kept as one text (a word list split by lines,
 * spaces or commas) in the account's settings in VariableStore, beside its other per-account
 * settings. An account with none stored gets an empty text.
 */
internal sealed class ProposalStore
{
    public static string GetExcludedWords(int accountId)
    {
        return VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + accountId.ToString() + "ExcludedWords").Value;
    }
}
