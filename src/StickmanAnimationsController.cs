/*
 * Fires one named trigger on the same object's Animator for each animation state.
 */
using UnityEngine;

public class StickmanAnimationsController : MonoBehaviour
{
    Animator anim;

    /// <summary>
    /// anim is read once here, so the Animator must already be on the object, and a setter called
    /// before Awake finds it null.
    /// </summary>
    void Awake()
    {
        anim = GetComponent<Animator>();
    }

    public void setRunning()
    {
        anim.SetTrigger("running");
    }

    public void setLanded()
    {
        anim.SetTrigger("landed");
    }

    public void setFalling()
    {
        anim.SetTrigger("falling");
    }

    public void setThrowing()
    {
        anim.SetTrigger("throwing");
    }

    public void setDead()
    {
        anim.SetTrigger("dead");
    }

    public void setLevelComplete()
    {
        anim.SetTrigger("levelComplete");
    }

    public void setPerfect()
    {
        anim.SetTrigger("perfect");
    }

    public void setPerfect2()
    {
        anim.SetTrigger("perfect2");
    }

    public void setPerfect3()
    {
        anim.SetTrigger("perfect3");
    }

    public void setPerfect4()
    {
        anim.SetTrigger("perfect4");
    }
}
