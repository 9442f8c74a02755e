/// <summary>
/// 语言类型
/// </summary>
internal enum LanguageType{
	/// <summary>
	/// English is value 0 and the default for the enum.
	/// </summary>
	English,
	Chinese
}
