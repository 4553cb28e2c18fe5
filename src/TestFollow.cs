/*
 * Keeps this object on a target transform. It snaps when the target is assigned and follows it
 * every frame, optionally shifted by an offset.
 */
using UnityEngine;



public class TestFollow : MonoBehaviour 
{
	private Transform m_aim;
    private Vector3 m_offset;
	public Transform aim 
	{
		get{ return m_aim; }
		// A non-null target moves this object onto it at once, without waiting for the next
		// Update.
		set{ m_aim=value;
			if(m_aim!=null)
				transform.position=m_aim.position;
		}
	}
    public Vector3 offset {
        get
        {
            return m_offset;
        }
        set
        {
            m_offset = value;
        }
    }
    private Vector3 transformLocalPos;
    void Update () 
	{
        // Example: an unrotated, unscaled parent at (10,0,0), aim local (1,0,0) and offset (0,2,0)
        // give (11,2,0).
        if (aim != null)
        {
            // 此方式会影响老镜头抖动特效的生效
            if (offset != Vector3.zero)
            {
                // The offset is in the aim's parent space; a root aim's parent space is the world.
                transform.position = aim.parent != null ? aim.parent.TransformPoint(aim.localPosition + offset) : aim.localPosition + offset;
            }
            else
            {
                transform.position = aim.position;
            }

        }
            
    }
}
