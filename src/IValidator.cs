namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// A check that a page control makes of a path before it takes it.
	/// </summary>
	public interface IValidator
	{
		// null when the path is accepted, else the reason it is refused
		string Validate( string path );
	}
}
