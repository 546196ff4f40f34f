/// <summary>
/// Classifies an error as either recoverable or fatal, valued 0 and 1.
/// </summary>
internal enum ErrorType
{
	Recoverable = 0,
	Fatal = 1,
}
