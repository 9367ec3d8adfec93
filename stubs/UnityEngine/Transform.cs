// Stand-in for Unity's Transform and RectTransform: parent and children, paths, world and local placement.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Stores each transform's position, rotation and scale relative to its parent and works out
    /// world values by walking up the parent chain on every read, so moving a parent carries its
    /// whole subtree. SetParent records world placement and each behaviour's activity before
    /// relinking, puts the world values back when worldPositionStays is true, and then passes each
    /// behaviour's earlier activity to EngineHost.
    /// </summary>
    public enum Space { World, Self }

    public class Transform : Component, IEnumerable
    {
        internal Vector3 _localPosition;
        internal Quaternion _localRotation = Quaternion.identity;
        internal Vector3 _localScale = Vector3.one;
        Transform _parent;
        internal readonly List<Transform> cocuklar = new List<Transform>();

        public Transform parent { get { return _parent; } set { SetParent(value, true); } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position; Quaternion rot = rotation; Vector3 olcek = lossyScale;
            var etkinler = EngineHost.Davranislar(gameObject).ToDictionary(b => b, b => b.isActiveAndEnabled);
            _parent?.cocuklar.Remove(this);
            _parent = p;
            p?.cocuklar.Add(this);
            if (worldPositionStays)
            {
                position = pos; rotation = rot;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                _localScale = new Vector3(Bol(olcek.x, ps.x), Bol(olcek.y, ps.y), Bol(olcek.z, ps.z));
            }
            foreach (var kv in etkinler) EngineHost.EtkinlikDegisti(kv.Key, kv.Value);
        }
        static float Bol(float a, float b) { return b == 0 ? a : a / b; }

        public Transform root { get { return _parent == null ? this : _parent.root; } }
        public int childCount { get { return cocuklar.Count; } }
        public Transform GetChild(int index) { return cocuklar[index]; }
        public IEnumerator GetEnumerator() { return cocuklar.ToList().GetEnumerator(); }
        public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t._parent) if (t == p) return true; return false; }
        internal IEnumerable<Transform> AltAgac()
        {
            yield return this;
            foreach (var c in cocuklar.ToList()) foreach (var t in c.AltAgac()) yield return t;
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var ad in path.Split('/'))
            {
                t = t.cocuklar.FirstOrDefault(c => !c.destroyed && c.gameObject.name == ad);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string path) { return Find(path); }

        public Vector3 localPosition { get { return _localPosition; } set { _localPosition = value; } }
        public Quaternion localRotation { get { return _localRotation; } set { _localRotation = value; } }
        public Vector3 localScale { get { return _localScale; } set { _localScale = value; } }
        public Vector3 localEulerAngles { get { return _localRotation.eulerAngles; } set { _localRotation = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return _parent == null ? _localPosition : _parent.TransformPoint(_localPosition); }
            set { _localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return _parent == null ? _localRotation : _parent.rotation * _localRotation; }
            set { _localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 lossyScale
        {
            get { return _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
        public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 yerel = _localRotation * Vector3.Scale(_localScale, p) + _localPosition;
            return _parent == null ? yerel : _parent.TransformPoint(yerel);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 yerel = _parent == null ? p : _parent.InverseTransformPoint(p);
            Vector3 d = Quaternion.Inverse(_localRotation) * (yerel - _localPosition);
            return new Vector3(Bol(d.x, _localScale.x), Bol(d.y, _localScale.y), Bol(d.z, _localScale.z));
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
        public void Rotate(Vector3 euler, Space s)
        {
            Quaternion q = Quaternion.Euler(euler);
            if (s == Space.Self) _localRotation = _localRotation * q;
            else rotation = q * rotation;
        }
        public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 yon = worldPosition - position;
            if (yon != Vector3.zero) rotation = Quaternion.LookRotation(yon, worldUp);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        /// <summary>
        /// Uses sizeDelta as the size and ignores anchors. In Unity the size also includes the span
        /// between the anchors, so it equals sizeDelta only when the anchors meet at one point.
        /// </summary>
        public Rect rect { get { return new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y); } }
    }
}
