namespace App.Resources
{
	public interface IProvider<T>
	{
		T Resolve();
	}
}
