/*
 * Shows a death message and returns to the "Zombiemenu" scene when this object collides with one
 * whose tag matches any of thirty-six configurable tag strings. OnCollisionEnter compares the
 * other object's tag against each field in turn and starts the Do coroutine for every match. Do
 * sets the text of the dead GUIText, waits two seconds, then loads the menu scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ölmemiz : MonoBehaviour
{
    /// <summary>
    /// GUIText that Do writes the death message into; it must be assigned for the message to show.
    /// </summary>
    public GUIText dead;
    /// <summary>
    /// Tags checked by OnCollisionEnter; all thirty-six fields are compared the same way, so which
    /// field holds a given tag makes no difference.
    /// </summary>
    public string playerTag;
    public string playerTag1;
    public string playerTag2;
    public string playerTag3;
    public string playerTag4;
    public string playerTag5;
    public string playerTag6;
    public string playerTag7;
    public string playerTag8;
    public string playerTag9;
    public string playerTag10;
    public string playerTag11;
    public string playerTag12;
    public string playerTag13;
    public string playerTag14;
    public string playerTag15;
    public string playerTag16;
    public string playerTag17;
    public string playerTag18;
    public string playerTag19;
    public string playerTag20;
    public string playerTag21;
    public string playerTag22;
    public string playerTag23;
    public string playerTag24;
    public string playerTag25;
    public string playerTag26;
    public string playerTag27;
    public string playerTag28;
    public string playerTag29;
    public string playerTag30;
    public string playerTag31;
    public string playerTag32;
    public string playerTag33;
    public string playerTag34;
    public string playerTag35;
    /// <summary>
    /// Start and Update have no body; the component acts only through the collision callback.
    /// </summary>
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Called by Unity when this object's collider starts touching another collider; hit.gameObject
    /// is the other object.
    /// </summary>
    public virtual void OnCollisionEnter(Collision hit)
    {
        // The checks are separate ifs rather than else-if, so a tag stored in several fields
        // starts Do once per field, and each started coroutine later loads the menu scene.
        if (hit.gameObject.tag == this.playerTag) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag1) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag2) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag3) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag4) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag5) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag6) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag7) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag8) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag9) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag10) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag11) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag12) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag13) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag14) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag15) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag16) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag17) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag18) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag19) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag20) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag21) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag22) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag23) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag24) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag25) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag26) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag27) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag28) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag29) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag30) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag31) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag32) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag33) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag34) StartCoroutine_Auto(this.Do());
        if (hit.gameObject.tag == this.playerTag35) StartCoroutine_Auto(this.Do());
    }

    /// <summary>
    /// Runs as a coroutine: the text changes at once, and the scene load happens only when the
    /// yield resumes.
    /// </summary>
    public virtual IEnumerator Do()
    {
        this.dead.text = "dead!!";
        // WaitForSeconds counts scaled time, so while Time.timeScale is 0 the load does not
        // happen.
        yield return new WaitForSeconds(2);
        // Replaces the current scene with the menu, which destroys this object unless it is kept
        // across loads.
        Application.LoadLevel("Zombiemenu");
    }

    public virtual void Main()
    {
    }
}
