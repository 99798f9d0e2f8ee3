// Stand-ins for the vehicle asset (RCC_CarControllerV3, RCC_Camera) and the minimap asset (bl_MiniMap):
// the fields and the call the game uses. Nothing drives, films or draws here.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool canControl = true;
}

public class RCC_Camera : MonoBehaviour
{
    // The object the camera follows.
    public GameObject playerCar;

    public void SetPlayerCar(GameObject player) { playerCar = player; }
}

public class bl_MiniMap : MonoBehaviour
{
    public GameObject m_Target;
}
