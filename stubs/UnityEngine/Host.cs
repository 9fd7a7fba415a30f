// Engine stand-in, not the engine: the host's side, which the real engine does itself. A program
// or test builds a scene in code, says which objects touch (physics stays with the host) and steps
// time; each step sends the scripts the messages the engine would.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Call> invokes = new List<Call>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Contact> contacts = new List<Contact>();
        // Leaves room for the rounding of summed frame times when a wait comes due.
        public const double Slack = 1e-4;

        internal class Call
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
        }

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double since, due;
        }

        class Contact
        {
            public GameObject a, b;
            public bool trigger, entered;
        }

        /// <summary>From the next step on, both get OnTriggerEnter once, then OnTriggerStay each step.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Contacts(a, b, true);
        }

        /// <summary>From the next step on, both get OnCollisionEnter once.</summary>
        public static void Hit(GameObject a, GameObject b)
        {
            Contacts(a, b, false);
        }

        public static void Part(GameObject a, GameObject b)
        {
            contacts.RemoveAll(c => c.a == a && c.b == b || c.a == b && c.b == a);
        }

        static void Contacts(GameObject a, GameObject b, bool trigger)
        {
            foreach (GameObject o in new[] { a, b })
                if (o.GetComponent<Collider>() == null)
                    o.AddComponent<BoxCollider>();
            contacts.Add(new Contact { a = a, b = b, trigger = trigger });
        }

        /// <summary>Clears the scene, time and all that is pending.</summary>
        public static void Reset()
        {
            objects.Clear();
            behaviours.Clear();
            invokes.Clear();
            routines.Clear();
            contacts.Clear();
            Time.now = 0;
            Time.deltaTime = 0;
        }

        /// <summary>
        /// Advances time by deltaTime, count times: Start, contact messages, Update, the Invokes and
        /// coroutine waits that have come due, then the step's Destroys.
        /// </summary>
        public static void Step(float deltaTime, int count = 1)
        {
            for (int n = 0; n < count; n++)
            {
                Time.now += deltaTime;
                Time.deltaTime = deltaTime;
                List<MonoBehaviour> present = behaviours.ToList();
                foreach (MonoBehaviour behaviour in present.Where(b => Runs(b) && !b.started))
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                foreach (Contact contact in contacts.ToList())
                    Send(contact);
                foreach (MonoBehaviour behaviour in present.Where(b => Runs(b) && b.started))
                    behaviour.Call("Update");
                for (Call call; (call = invokes.Where(Due).OrderBy(c => c.due).FirstOrDefault()) != null;)
                {
                    invokes.Remove(call);
                    if (!call.owner.destroyed)
                        call.owner.Call(call.method);
                }
                foreach (Routine routine in routines.Where(r => Due(r) && Time.now > r.since).ToList())
                    if (!routine.owner.destroyed)
                        Resume(routine);
                Sweep();
            }
        }

        static bool Runs(MonoBehaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        static bool Due(Call call) => Time.now >= call.due - Slack;

        static bool Due(Routine routine) => Time.now >= routine.due - Slack;

        internal static void Resume(Routine routine)
        {
            routines.Remove(routine);
            if (!routine.body.MoveNext())
                return;
            routine.since = Time.now;
            routine.due = Time.now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            routines.Add(routine);
        }

        /// <summary>The messages reach every script of both objects, enabled or not, while both are active.</summary>
        static void Send(Contact contact)
        {
            if (contact.a.destroyed || contact.b.destroyed || !contact.a.activeInHierarchy || !contact.b.activeInHierarchy)
            {
                contacts.Remove(contact);
                return;
            }
            string message = contact.trigger ? contact.entered ? "OnTriggerStay" : "OnTriggerEnter" : contact.entered ? null : "OnCollisionEnter";
            contact.entered = true;
            if (message == null)
                return;
            foreach ((GameObject to, GameObject from) in new[] { (contact.a, contact.b), (contact.b, contact.a) })
            {
                object other = contact.trigger ? from.GetComponent<Collider>() : new Collision { gameObject = from };
                foreach (MonoBehaviour behaviour in to.GetComponents<MonoBehaviour>().Where(b => !b.destroyed))
                    behaviour.Call(message, other);
            }
        }

        static void Sweep()
        {
            objects.RemoveAll(o => o.destroyed);
            objects.ForEach(o => o.Sweep());
            behaviours.RemoveAll(b => b.destroyed);
            invokes.RemoveAll(c => c.owner.destroyed);
            routines.RemoveAll(r => r.owner.destroyed);
        }
    }
}
