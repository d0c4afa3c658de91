// Small working replacement for the EaseTools tween asset, which can't be had: it eases a UI
// panel between the out and in positions that the scene sets, and grows it from nothing to full
// size, each over `duration` seconds of scaled time.
using UnityEngine;

namespace EaseTools
{
    public class EaseUI : MonoBehaviour
    {
        public Vector3 outPosition;
        public Vector3 inPosition;
        public float duration = 0.3f;
        Vector3 from, to;
        float moved = 1, scaled = 1;

        public void MoveIn()
        {
            Move(outPosition, inPosition);
        }

        public void MoveOut()
        {
            Move(inPosition, outPosition);
        }

        public void ScaleIn()
        {
            scaled = 0;
            transform.localScale = new Vector3();
        }

        void Move(Vector3 start, Vector3 end)
        {
            from = start;
            to = end;
            moved = 0;
            transform.position = start;
        }

        void Update()
        {
            if (moved < 1)
            {
                moved += Time.deltaTime / duration;
                transform.position = Vector3.Lerp(from, to, moved);
            }
            if (scaled < 1)
            {
                scaled += Time.deltaTime / duration;
                transform.localScale = Vector3.Lerp(new Vector3(), new Vector3(1, 1, 1), scaled);
            }
        }
    }
}
