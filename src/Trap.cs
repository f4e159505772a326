/*
 * Holds enemies that enter it. An Enemy-tagged collider is moved onto the trap, the static
 * Unit.speed shared by all units drops to zero and the trap's mesh hides. Five seconds later the
 * trap is destroyed and the speed saved in Start is restored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Trap : MonoBehaviour
{
    private Unit unit;
    public static float initSpeed;

    private MainMenu_PlayController mainMenu_PlayController;

    public MeshRenderer meshRenderer;

    void Start()
    {
        unit = FindObjectOfType<Unit>();
        initSpeed = Unit.speed;
        mainMenu_PlayController = FindObjectOfType<MainMenu_PlayController>();
    }

    void Update()
    {
    }
    
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Enemy"))
        {
            other.gameObject.transform.position = gameObject.transform.position;

            Unit.speed = 0;
            meshRenderer.enabled = false;
            StartCoroutine(TrapEngaged());
        }
    }

    IEnumerator TrapEngaged()
    {
        yield return new WaitForSeconds(5);
        // Destroy takes effect at the end of the frame, so the speed reset below still runs.
        Destroy(this.gameObject);
        Unit.speed = initSpeed;
    }
}
