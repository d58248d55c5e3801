/// <summary>
/// 声音名称
/// </summary>
public enum Other {
    buttonClick,
    BGM
}
