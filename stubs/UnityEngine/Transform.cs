// Stand-in for Unity's UnityEngine.Transform and UnityEngine.RectTransform (the host engine is not
// rebuilt): parent, ordered children and local position, rotation (as Euler angles) and scale
// held as values. World position = parent position + parent scale * local position; rotation
// does not turn child positions. RectTransform: anchoredPosition is the local x/y, rect is the
// sizeDelta around a centre pivot (stretched anchors add the parent's size).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        [SerializeField]
        private Vector3 localPositionValue;
        [SerializeField]
        private Vector3 localEulerValue;
        [SerializeField]
        private Vector3 localScaleValue = Vector3.one;

        internal Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();

        internal Transform()
        {
        }

        public Transform parent
        {
            get { return parentValue; }
            set { SetParent(value, true); }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public IEnumerator GetEnumerator()
        {
            // Loops run over a copy of the children taken here, so reparenting during a foreach
            // skips none, unlike Unity, which reads the live children by index.
            return children.ToArray().GetEnumerator();
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, parentValue))
            {
                return;
            }
            Vector3 worldPosition = position;
            Vector3 worldScale = lossyScale;
            Vector3 worldEuler = eulerAngles;
            DetachFromParent();
            if (p != null)
            {
                parentValue = p;
                p.children.Add(this);
            }
            if (worldPositionStays)
            {
                position = worldPosition;
                Vector3 parentScale = p != null ? p.lossyScale : Vector3.one;
                localScaleValue = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
                eulerAngles = worldEuler;
            }
            if (owner != null)
            {
                owner.RefreshHierarchy();
            }
        }

        internal void DetachFromParent()
        {
            if (parentValue != null)
            {
                RemoveRef(parentValue.children, this);
                parentValue = null;
            }
        }

        public int GetSiblingIndex()
        {
            // A transform without a parent gives 0, unlike Unity, which gives its place among the
            // scene's roots.
            return parentValue != null ? IndexOfRef(parentValue.children, this) : 0;
        }

        public void SetSiblingIndex(int index)
        {
            if (parentValue == null)
            {
                return;
            }
            List<Transform> list = parentValue.children;
            RemoveRef(list, this);
            if (index < 0)
            {
                index = 0;
            }
            list.Insert(index > list.Count ? list.Count : index, this);
        }

        public void SetAsFirstSibling()
        {
            SetSiblingIndex(0);
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(int.MaxValue);
        }

        public Vector3 localPosition
        {
            get { return localPositionValue; }
            set { localPositionValue = value; }
        }

        public Vector3 position
        {
            get
            {
                if (parentValue == null)
                {
                    return localPositionValue;
                }
                return parentValue.position + Vector3.Scaled(parentValue.lossyScale, localPositionValue);
            }
            set
            {
                localPositionValue = parentValue == null ? value : parentValue.InverseTransformPoint(value);
            }
        }

        public Vector3 localScale
        {
            get { return localScaleValue; }
            set { localScaleValue = value; }
        }

        internal Vector3 lossyScale
        {
            get
            {
                return parentValue == null ? localScaleValue : Vector3.Scaled(parentValue.lossyScale, localScaleValue);
            }
        }

        public Vector3 localEulerAngles
        {
            get { return localEulerValue; }
            set { localEulerValue = Normalize(value); }
        }

        public Vector3 eulerAngles
        {
            get
            {
                // Parent and local angles are added axis by axis, which matches Unity's quaternion
                // composition only when both rotations turn about one shared axis.
                return parentValue == null ? localEulerValue : Normalize(parentValue.eulerAngles + localEulerValue);
            }
            set
            {
                localEulerValue = parentValue == null ? Normalize(value) : Normalize(value - parentValue.eulerAngles);
            }
        }

        public Quaternion rotation
        {
            get { return new Quaternion(eulerAngles); }
            set { eulerAngles = value.euler; }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localEulerAngles = localEulerValue + new Vector3(xAngle, yAngle, zAngle);
        }

        public void Rotate(Vector3 eulers)
        {
            localEulerAngles = localEulerValue + eulers;
        }

        /// <summary>
        /// The axis times the angle is added to the Euler angles, which equals Unity's turn only
        /// when this and the existing rotation are about the same single axis.
        /// </summary>
        public void Rotate(Vector3 axis, float angle)
        {
            localEulerAngles = localEulerValue + axis * angle;
        }

        // Unity's old overload: the angle is in radians, about the object's own axis.
        public void RotateAround(Vector3 axis, float angle)
        {
            Rotate(axis, angle * (float)(180.0 / System.Math.PI));
        }

        public void Translate(Vector3 translation)
        {
            // The world move is scaled by the parent's scale and not turned by the rotation,
            // unlike Unity's Translate, which moves the object along its own axes in world units.
            localPositionValue = localPositionValue + translation;
        }

        public Vector3 InverseTransformPoint(Vector3 worldPosition)
        {
            // Rotation plays no part in this inverse, unlike Unity's InverseTransformPoint.
            Vector3 offset = worldPosition - position;
            Vector3 scale = lossyScale;
            return new Vector3(Divide(offset.x, scale.x), Divide(offset.y, scale.y), Divide(offset.z, scale.z));
        }

        internal Component FindInChildren(System.Type type)
        {
            if (!owner.activeInHierarchy)
            {
                return null;
            }
            Component found = owner.FindComponent(type);
            if (found != null)
            {
                return found;
            }
            foreach (Transform child in children)
            {
                found = child.FindInChildren(type);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // AddComponent<RectTransform> replaces the plain Transform, as Unity does.
        internal void MoveInto(Transform other)
        {
            other.localPositionValue = localPositionValue;
            other.localEulerValue = localEulerValue;
            other.localScaleValue = localScaleValue;
            other.parentValue = parentValue;
            if (parentValue != null)
            {
                parentValue.children[IndexOfRef(parentValue.children, (Transform)this)] = other;
            }
            foreach (Transform child in children)
            {
                child.parentValue = other;
                other.children.Add(child);
            }
            children.Clear();
            parentValue = null;
        }

        private static float Divide(float a, float b)
        {
            return b == 0f ? 0f : a / b;
        }

        private static Vector3 Normalize(Vector3 euler)
        {
            return new Vector3(Mathf.Repeat(euler.x, 360f), Mathf.Repeat(euler.y, 360f), Mathf.Repeat(euler.z, 360f));
        }
    }

    public sealed class RectTransform : Transform
    {
        [SerializeField]
        private Vector2 anchorMinValue = new Vector2(0.5f, 0.5f);
        [SerializeField]
        private Vector2 anchorMaxValue = new Vector2(0.5f, 0.5f);
        [SerializeField]
        private Vector2 sizeDeltaValue = new Vector2(100f, 100f);

        internal RectTransform()
        {
        }

        public Vector2 anchorMin
        {
            get { return anchorMinValue; }
            set { anchorMinValue = value; }
        }

        public Vector2 anchorMax
        {
            get { return anchorMaxValue; }
            set { anchorMaxValue = value; }
        }

        public Vector2 sizeDelta
        {
            get { return sizeDeltaValue; }
            set { sizeDeltaValue = value; }
        }

        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Rect rect
        {
            get
            {
                Vector2 size = sizeDeltaValue;
                RectTransform parentRect = parent as RectTransform;
                if (parentRect != null)
                {
                    Vector2 parentSize = parentRect.rect.size;
                    Vector2 stretch = anchorMaxValue - anchorMinValue;
                    size = size + new Vector2(parentSize.x * stretch.x, parentSize.y * stretch.y);
                }
                return new Rect(-size.x * 0.5f, -size.y * 0.5f, size.x, size.y);
            }
        }

        // Bottom-left, top-left, top-right, bottom-right, in world space.
        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            Rect r = rect;
            Vector3 origin = position;
            Vector3 scale = lossyScale;
            fourCornersArray[0] = origin + new Vector3(r.x * scale.x, r.y * scale.y, 0f);
            fourCornersArray[1] = origin + new Vector3(r.x * scale.x, (r.y + r.height) * scale.y, 0f);
            fourCornersArray[2] = origin + new Vector3((r.x + r.width) * scale.x, (r.y + r.height) * scale.y, 0f);
            fourCornersArray[3] = origin + new Vector3((r.x + r.width) * scale.x, r.y * scale.y, 0f);
        }
    }
}
