/*
 * Destroys its GameObject timeOut seconds after Awake, first detaching children if detachChildren
 * is set so they survive.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;
[Serializable]
public class timedout : MonoBehaviour
{
    public float timeOut = 1f;
    public bool detachChildren = false;
    public virtual void Awake()
    {
        // Scheduled once here, so later changes to timeOut do not affect it.
        Invoke("DestroyNow", timeOut);
    }
    public virtual void DestroyNow()
    {
        if (detachChildren)
        {
            transform.DetachChildren();
        }
        UnityEngine.Object.DestroyObject(gameObject);
    }
    public virtual void Main()
    {
    }
}
