/*
 * Closes the shared database connection once a proposal's sent flag has been written.
 */
internal sealed class DbConnectionCloser
{
    public static void CloseConnection(int profileID, int sortingOrder)
    {
        AppController.Database.Close();
    }
}
