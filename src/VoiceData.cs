/// <summary>
/// An empty class with no members, exposed to Lua by VoiceDataWrap.
/// </summary>
public class VoiceData
{
}
