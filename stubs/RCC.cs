// Stand-in for the car asset's camera and car controller (RCC): no physics and no rendering. The
// camera prints each change of its view; the car prints each change of its steer and brake input
// and each boost, and makes its own looping engine sound.
using System;
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public enum CameraMode
    {
        TPS,
        FPS,
        WHEEL
    }

    public static RCC_Camera Instance;
    CameraMode mode;

    public CameraMode cameraMode
    {
        get { return mode; }
        set
        {
            if (mode == value) return;
            mode = value;
            Console.WriteLine("Camera view " + value);
        }
    }

    void Awake()
    {
        Instance = this;
    }
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    [NonSerialized] public AudioSource engineSoundOn;
    float steer;
    float brake;

    public float steerInput
    {
        get { return steer; }
        set
        {
            if (steer == value) return;
            steer = value;
            Console.WriteLine(name + " steer " + value);
        }
    }

    public float brakeInput
    {
        get { return brake; }
        set
        {
            if (brake == value) return;
            brake = value;
            Console.WriteLine(name + " brake " + value);
        }
    }

    public void Boost()
    {
        Console.WriteLine(name + " boost");
    }

    void Awake()
    {
        engineSoundOn = new GameObject("Engine").AddComponent<AudioSource>();
        engineSoundOn.clip = Resources.Load<AudioClip>("Engine");
        engineSoundOn.loop = true;
        engineSoundOn.Play();
    }
}
