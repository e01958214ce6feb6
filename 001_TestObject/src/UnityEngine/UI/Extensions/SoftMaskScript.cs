/*
 * Soft-edged UI mask: Start gives the object's Graphic a new material built from the UI
 * Extensions/SoftMaskShader, and every half second SetMask maps MaskArea's rectangle into canvas
 * space. It then sets the _AlphaMask texture, offset and scale so the alpha texture spans exactly
 * that rectangle. The component also runs in edit mode. With no Graphic present, cachedCanvas
 * stays null and Update never computes the mask.
 */
using UnityEngine;

namespace UnityEngine.UI.Extensions
{
    [ExecuteInEditMode]
    [AddComponentMenu("UI/Effects/Extensions/SoftMaskScript")]
    public class SoftMaskScript : MonoBehaviour
    {
        Material mat;
        Canvas cachedCanvas;
        Transform cachedCanvasTransform;

		[Tooltip("The area that is to be used as the container.")]
        public RectTransform MaskArea;

        [Tooltip("Texture to be used to do the soft alpha")]
        public Texture AlphaMask;

        void Start()
        {
            // Falls back to this object's own rect when no container is assigned.
            if (MaskArea == null)
                MaskArea = GetComponent<RectTransform>();

            var graphic = GetComponent<Graphic>();
            if (graphic != null)
            {
                mat = new Material(Shader.Find("UI Extensions/SoftMaskShader"));
                graphic.material = mat;
                cachedCanvas = graphic.canvas;
                cachedCanvasTransform = cachedCanvas.transform;
            }
        }

		/// <summary>
		/// Buffers are reused across updates, so converting corners allocates nothing.
		/// </summary>
		readonly Vector3[] m_WorldCorners = new Vector3[4];
        readonly Vector3[] m_CanvasCorners = new Vector3[4];

        float elapsed;
        Vector2 maskOffset = Vector2.zero;
        Vector2 maskScale = Vector2.one;
        /// <summary>
        /// Seconds between mask recalculations; elapsed is reset after each one.
        /// </summary>
        float updateInterval = 0.5f;
        void Update()
        {
            if (cachedCanvas != null)
            {
                elapsed += Time.deltaTime;
                if (elapsed > updateInterval)
                {
                    SetMask();
                    elapsed = 0f;
                }
            }
        }

        void SetMask()
        {
            var r = GetCanvasRect();
            var size = r.size;
            // Example: a canvas rect with min (-100,-50) and size 200x100 gives scale (0.005,0.01)
            // and offset (100,50) scaled to (0.5,0.5); a zero width or height makes the scale
            // infinite.
            maskScale.Set(1f / size.x, 1f / size.y);
            maskOffset = -r.min;
            maskOffset.Scale(maskScale);
            mat.SetTextureOffset("_AlphaMask", maskOffset);
            mat.SetTextureScale("_AlphaMask", maskScale);
            mat.SetTexture("_AlphaMask", AlphaMask);
            //WORKAROUND (hack) for mask inaccuracies.
            gameObject.SetActive(false);
            gameObject.SetActive(true);
        }

        public Rect GetCanvasRect()
        {
            // Get the corners of the mask area in world space.
            MaskArea.GetWorldCorners(m_WorldCorners);
            // Convert the corners from world space to the canvas' local space. (ie. canvas space)
            for (int j = 0; j < 4; j++)
            {
                // GetWorldCorners fills bottom-left, top-left, top-right, bottom-right, so indices
                // 0 and 2 are the min and max corners used for the Rect.
                m_CanvasCorners[j] = cachedCanvasTransform.InverseTransformPoint(m_WorldCorners[j]);
            }
            // Get the min & max corners that form the bounding box of the mask.
            return new Rect(m_CanvasCorners[0].x, m_CanvasCorners[0].y, m_CanvasCorners[2].x - m_CanvasCorners[0].x, m_CanvasCorners[2].y - m_CanvasCorners[0].y);
        }
    }
}
