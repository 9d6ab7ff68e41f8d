/*
 * The login request and the test login request are stored in VariableStore, under the keys that
 * AccountData.SaveLoginRequest and SaveTestLoginRequest write, for the browser session to pick up.
 * Every save of a new request for the browser (a login, a test login, proposal processing,
 * messaging or a profile search) clears both first, so a request left over from an earlier save
 * cannot be taken up together with the new one. A cleared request is an empty value, which the
 * matching load methods turn into a new default object.
 */

internal sealed class FlagStore
{
    public static void ClearLoginFlags()
    {
        VariableStore.UpsertVariable(StringTable.Lookup(-61947050) + APMFeatureNames.LoginRequest.ToString(), string.Empty);
        VariableStore.UpsertVariable(StringTable.Lookup(-61947050) + APMFeatureNames.TestLoginRequest.ToString(), string.Empty);
    }
}
