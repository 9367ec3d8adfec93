// Stand-in for Unity's NavMeshAgent (in UnityEngine, as in Unity 4/5.4): walks straight to its destination at its speed, turning to face where it goes.
namespace UnityEngine
{
    public class NavMeshAgent : Behaviour, IKareBileseni
    {
        Vector3 hedef;
        public bool hasPath { get; private set; }
        public float speed { get; set; } = 3.5f;
        public float stoppingDistance { get; set; }
        public bool updateRotation { get; set; } = true;
        public bool updatePosition { get; set; } = true;
        public bool isStopped { get; set; }
        public Vector3 velocity { get; private set; }

        public Vector3 destination { get { return hedef; } set { hedef = value; hasPath = true; } }
        static Vector3 Duz(Vector3 v) { return new Vector3(v.x, 0, v.z); }

        void IKareBileseni.KareIlerle(float dt)
        {
            velocity = Vector3.zero;
            if (!enabled || !hasPath || isStopped || !updatePosition) return;
            Vector3 p = transform.position;
            Vector3 fark = Duz(hedef) - Duz(p);
            float kalan = fark.magnitude;
            if (kalan <= Mathf.Max(stoppingDistance, 0.01f)) return;
            // The agent steps straight at full speed, with no acceleration and no path around
            // obstacles, unlike Unity's agent, which accelerates along a navmesh path.
            float adim = Mathf.Min(speed * dt, kalan - stoppingDistance);
            Vector3 yon = fark / kalan;
            transform.position = new Vector3(p.x, hedef.y, p.z) + yon * adim;
            velocity = dt > 0 ? yon * adim / dt : Vector3.zero;
            if (updateRotation) transform.rotation = Quaternion.LookRotation(yon);
        }
    }
}
