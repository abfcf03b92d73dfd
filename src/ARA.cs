/*
 * Moves this object forward at 30 units per second while it is above height 2. At or below that
 * height, gravity is switched off, AraWater is shown, height is held at 2, pitch is zeroed and
 * speed jumps to 230 units per second, or 600 when FlightSystem.speedmultiplier equals 4.
 */
using UnityEngine;

public class ARA : MonoBehaviour {
    public GameObject AraWater;
    private float AraPosY;
    private bool bulletflag = true;

    void Start () 
    {
        AraPosY = transform.position.y;
    }
	
    void Update () 
    {
        if (transform.position.y > 2)
        {
            if (AraPosY < 2)
            {
                
            }
            transform.Translate(transform.forward * Time.deltaTime * 30,Space.World);
        }
        else
        {
            gameObject.rigidbody.useGravity = false;
            AraWater.gameObject.SetActive(true);
            transform.position = new Vector3(transform.position.x, 2, transform.position.z);
            if (FlightSystem.speedmultiplier == 4)
            {
                transform.Translate(transform.forward * Time.deltaTime * 600, Space.World);
            }
            else
                transform.Translate(transform.forward * Time.deltaTime * 230, Space.World);
            
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);

        }
	}
}
