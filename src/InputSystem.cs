using UnityEngine;

/// <summary>
/// The player's controls: hands the player's car its steer and brake every frame.
/// </summary>
public class InputSystem : MonoBehaviour
{
    public static InputSystem inputSystem;

    public bool left;
    public bool right;
    public GameObject tiltControl;
    public GameObject buttonControl;
    public GameObject wheelControl;

    /// <summary>
    /// 0 is tilt, 1 is buttons and 2 is wheel.
    /// </summary>
    public int controlType;
    private bool brake;

    void Awake()
    {
        inputSystem = this;
    }

    void Update()
    {
        RCC_CarControllerV3 car = GameMgr.Instance.playerCarController;
        car.steerInput = left ? -1f : right ? 1f : 0f;
        car.brakeInput = brake ? 1f : 0f;
    }

    public void Brake(bool flag)
    {
        brake = flag;
    }

    public void SwitchController(int type)
    {
        controlType = type;
        tiltControl.SetActive(type == 0);
        buttonControl.SetActive(type == 1);
        wheelControl.SetActive(type == 2);
    }
}
