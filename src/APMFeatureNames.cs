/*
 * The features whose settings are saved as XML in VariableStore. Only the member names matter:
 * each key is a fixed prefix followed by the name, so renaming a member loses what was saved under
 * it.
 */
public enum APMFeatureNames
{
    LoginRequest,
    TestLoginRequest,
    ProposalsProcessing,
    SalesNavigatorMessaging,
    ProfileSearch,
    ProfileSearchByURL
}
