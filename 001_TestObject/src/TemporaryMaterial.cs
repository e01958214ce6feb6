using UnityEngine;

public class TemporaryMaterial : MonoBehaviour
{
    public Material mat;

    // Start is called before the first frame update
    void Start()
    {
        // Renderer.materials returns this renderer's own material copies, so only this object
        // changes, not the shared asset.
        GetComponent<Renderer>().materials[0].CopyPropertiesFromMaterial(mat);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
