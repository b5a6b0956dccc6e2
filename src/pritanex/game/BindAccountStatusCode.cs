/// <summary>
/// Values of SCBindAccount.status: the account was bound to this player, or the account already
/// holds another player's data that can replace the local one.
/// </summary>
public static class BindAccountStatusCode
{
	public const int BIND_SUCCESS = 1;
	public const int INDEX_DATA_REPLACE = 2;
}
