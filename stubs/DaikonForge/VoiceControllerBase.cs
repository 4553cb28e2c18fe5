// Stand-in for the DaikonForge voice asset (outside code, not rebuilt): the one type LuaBinder names.
using UnityEngine;

namespace DaikonForge.VoIP
{
    public class VoiceControllerBase : MonoBehaviour
    {
    }
}
