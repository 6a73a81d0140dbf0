using UnityEngine;

public class Controller_Blood : MonoBehaviour
{
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // The splatter is removed 0.8 s after its first frame.
        if (!IsInvoking("Destruct"))
            Invoke("Destruct", 0.8f);
    }

    void Destruct()
    {
        Destroy(gameObject);
    }
}
