/// <summary>
/// Generic interface for anything that receives commands of type T through ReceiveCommnad.
/// </summary>
public interface Controller<T>
{
	void ReceiveCommnad(T dicBtn);
}
