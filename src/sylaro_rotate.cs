using UnityEngine;

/// <summary>
/// VR 용 별처럼, 상자처럼 곳곳에 파져있을 3D 오브젝트들은 흔들리고 도는 효과가 많은버니다. 이를 위한 스크립트 입니다.
/// 속성에 회전 속도만 지정하면 적용 가능합니다.
/// </summary>
public class sylaro_rotate : MonoBehaviour
{
    public float rotate_x;
    public float rotate_y;
    public float rotate_z;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Speeds are degrees per second on local axes; rotate_y 90 gives a quarter turn each
        // second.
        this.transform.Rotate(rotate_x * Time.deltaTime, rotate_y * Time.deltaTime, rotate_z * Time.deltaTime);

    }
}
