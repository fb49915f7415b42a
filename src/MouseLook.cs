/*
 * Aims this object either from the helicopter accelerator input or toward a locked target. Awake
 * picks yaw and pitch limits and a minigun flag from the stored vehicle name, and seeds the shared
 * angles from helicopter_script. Start records the resting position and rotation. Each Update
 * derives sensitivity from the Flir_camera field of view. While in FLIR and not paused it
 * accumulates clamped angles; otherwise it turns toward target_helfires.targetPos.
 */
using System;
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
[System.Serializable]
public class MouseLook : MonoBehaviour
{
    public enum RotationAxes { MouseXAndY }
    public RotationAxes axes = RotationAxes.MouseXAndY;
    public float sensitivityX = 15f;
    public float sensitivityY = 15f;
    public float minimumX = -360f;
    public float maximumX = 360f;
    public float minimumY = -60f;
    public float maximumY = 60f;
    [System.NonSerialized]
    public static float rotationX;
    [System.NonSerialized]
    public static float rotationY;
    private Quaternion originalRotation;
    public Vector3 myCamPos;
    public Vector3 restPosition = new Vector3(0, 0, -1f);
    public Quaternion calibrationRotation;
    [System.NonSerialized]
    public static bool calibrateFlir;
    /// <summary>
    /// Initialised from the static angles when the component is created, before Awake seeds them.
    /// This class never reassigns them.
    /// </summary>
    public Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
    public Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, Vector3.left);
    public Quaternion flir_rotation;
    public Transform player;
    public Quaternion tempPosition;
    public GameObject Flir_Camera;
    private bool minigun;
    public void Awake()
    {
        Flir_Camera = GameObject.Find("Flir_camera");
        // Each vehicle name sets the ranges ClampAngle uses in Update and whether the minigun
        // factor applies. Unknown or missing names fall to the last branch, with the uh1 yaw range
        // but no minigun. Only oh6 also narrows pitch, to -40..10.
        if (PlayerPrefs.GetString("vehicle") == "apache")
        {
            minigun = false;
            minimumX = -140;
            maximumX = 140;
        }
        else if (PlayerPrefs.GetString("vehicle") == "mi24")
        {
            minigun = true;
            minimumX = -140;
            maximumX = 140;
        }
        else if (PlayerPrefs.GetString("vehicle") == "ka50")
        {
            minigun = true;
            minimumX = -140;
            maximumX = 140;
        }
        else if (PlayerPrefs.GetString("vehicle") == "uh60")
        {
            minigun = false;
            minimumX = -140;
            maximumX = 140;
        }
        else if (PlayerPrefs.GetString("vehicle") == "oh6")
        {
            minigun = false;
            minimumX = -130;
            maximumX = -50;
            minimumY = -40;
            maximumY = 10;
        }
        else if (PlayerPrefs.GetString("vehicle") == "uh1")
        {
            minigun = true;
            minimumX = -135;
            maximumX = -35;
        }
        else
        {
            minigun = false;
            minimumX = -135;
            maximumX = -35;
        }
        MouseLook.rotationX = helicopter_script.xHeli;
        MouseLook.rotationY = helicopter_script.yHeli;
    }


    public void Update()
    {
        if (!target_helfires.locked)
        {
            if (Flir_fov.wide == true)
            {
                if (!this.minigun)
                {
                    // Update divides input by this value, so narrower views turn slower. With a 30
                    // degree view and factor 12, sensitivity is 0.4, and an accelerator x of 1
                    // adds 2.5 degrees per frame, or 5 in wide mode, which halves the divisor.
                    this.sensitivityX = 1 / this.Flir_Camera.camera.fieldOfView * 12;
                    this.sensitivityY = 1 / this.Flir_Camera.camera.fieldOfView * 12;
                }
                else
                {
                    this.sensitivityX = 1 / this.Flir_Camera.camera.fieldOfView * 10;
                    this.sensitivityY = 1 / this.Flir_Camera.camera.fieldOfView * 10;
                }
            }
            else
            {
                if (!this.minigun)
                {
                    this.sensitivityX = 1 / this.Flir_Camera.camera.fieldOfView * 12;
                    this.sensitivityY = 1 / this.Flir_Camera.camera.fieldOfView * 12;
                }
                else
                {
                    this.sensitivityX = 1 / this.Flir_Camera.camera.fieldOfView * 10;
                    this.sensitivityY = 1 / this.Flir_Camera.camera.fieldOfView * 10;
                }
            }
        }
        else if (Flir_fov.wide == true)
        {
            // With a locked target the factors become 20 in wide mode and 10 otherwise, with no
            // minigun distinction.
            this.sensitivityX = 1 / this.Flir_Camera.camera.fieldOfView * 20;
            this.sensitivityY = 1 / this.Flir_Camera.camera.fieldOfView * 20;
        }
        else
        {
            this.sensitivityX = 1 / this.Flir_Camera.camera.fieldOfView * 10;
            this.sensitivityY = 1 / this.Flir_Camera.camera.fieldOfView * 10;
        }
        // Serves a pending calibration request once, then clears the shared flag.
        if (MouseLook.calibrateFlir == true)
        {
            this.Calibrate();
            MouseLook.calibrateFlir = false;
        }
        // Sets the base orientation first. An unpaused FLIR frame or LookAt below replaces it.
        this.transform.localRotation = this.originalRotation * this.xQuaternion * this.yQuaternion;
        Quaternion xRotLook = default(Quaternion);
        Quaternion yRotLook = default(Quaternion);
        if (Flir_script.inFlir == true)
        {
            if (!Pause_script.pauseValue)
            {
                if (MouseLook.calibrateFlir == true)
                {
                    this.Calibrate();
                    MouseLook.calibrateFlir = false;
                }
                if (this.axes == RotationAxes.MouseXAndY)
                {
                    if (Flir_fov.wide == true)
                    {
                        // Subtracting the negated x makes yaw grow with positive accelerator x,
                        // while pitch shrinks with positive y; ClampAngle keeps both inside the
                        // limits set in Awake.
                        MouseLook.rotationX -= -helicopter_script.accelerator.x / (this.sensitivityX * 0.5f);
                        MouseLook.rotationY -= helicopter_script.accelerator.y / (this.sensitivityY * 0.5f);
                        MouseLook.rotationX = MouseLook.ClampAngle(MouseLook.rotationX, this.minimumX, this.maximumX);
                        MouseLook.rotationY = MouseLook.ClampAngle(MouseLook.rotationY, this.minimumY, this.maximumY);
                    }
                    else
                    {
                        MouseLook.rotationX -= -helicopter_script.accelerator.x / this.sensitivityX;
                        MouseLook.rotationY -= helicopter_script.accelerator.y / this.sensitivityY;
                        MouseLook.rotationX = MouseLook.ClampAngle(MouseLook.rotationX, this.minimumX, this.maximumX);
                        MouseLook.rotationY = MouseLook.ClampAngle(MouseLook.rotationY, this.minimumY, this.maximumY);
                    }
                    xRotLook = Quaternion.AngleAxis(MouseLook.rotationX, Vector3.up);
                    yRotLook = Quaternion.AngleAxis(MouseLook.rotationY, Vector3.left);
                }
                this.transform.localRotation = this.flir_rotation;
                // The applied rotation comes from the absolute yaw and pitch alone, not relative
                // to originalRotation.
                this.transform.localRotation = xRotLook * yRotLook;
            }
        }
        else
        {
            if (this.rigidbody)
            {
                this.rigidbody.freezeRotation = true;
            }
            // Outside FLIR the object tracks the target each frame, and flir_rotation keeps the
            // resulting local rotation.
            if (target_helfires.targetPos != null)
            {
                this.transform.LookAt(target_helfires.targetPos);
                this.flir_rotation = this.transform.localRotation;
            }
        }
    }

    public void Start()
    {
        this.myCamPos = this.transform.position;
        if (this.rigidbody)
        {
            this.rigidbody.freezeRotation = true;
        }
        this.originalRotation = this.transform.localRotation;
    }

    /// <summary>
    /// Wraps the angle by one turn if it lies beyond ±360, then clamps it to [min, max]. For
    /// example, -370 becomes -10, which stays inside -140..140. 500 becomes 140 and is then clamped
    /// to -35 for the uh1 range of -135..-35.
    /// </summary>
    public static float ClampAngle(float angle, float min, float max)
    {
        if (!(angle >= -360f))
        {
            angle += 360f;
        }
        if (!(angle <= 360f))
        {
            angle -= 360f;
        }
        return Mathf.Clamp(angle, min, max);
    }

    /// <summary>
    /// Returns to the position recorded in Start and zeros both angles. The next FLIR frame clamps
    /// them again, so for a range that excludes 0, such as -135..-35, yaw lands on -35.
    /// </summary>
    public void Calibrate()
    {
        this.transform.position = this.myCamPos;
        MouseLook.rotationX = 0;
        MouseLook.rotationY = 0;
    }
    
}
