/// <summary>
/// GM tool operation results: O_Success is 0, O_Fail is 1, and O_WrongValue is 10.
/// </summary>
public enum GMTool_OperationResult
{
	O_Success = 0,
	O_Fail,
	O_NotExistRoleName,
	O_NotExistAccountName,
	O_NotInMemery,
	O_OffLine,
	O_MaxPlayerInMemery,
	O_LoginFail,
	O_NotExistThisEquip,
	O_NeedGroupName,
	O_WrongValue,
}
