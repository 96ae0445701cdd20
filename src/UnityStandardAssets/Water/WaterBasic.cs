/*
 * Animates a water material in both edit and play mode, moving its wave offset each frame from
 * time, wave speed and scale.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    public class WaterBasic : MonoBehaviour
    {
        // Update is called once per frame
        private void Update()
        {
            var renderer = GetComponent<Renderer>();
            // A missing renderer or material just ends this frame's update.
            if (!renderer)
            {
                return;
            }
            var sharedMaterial = renderer.sharedMaterial;
            if (!sharedMaterial)
            {
                return;
            }

            var vector = sharedMaterial.GetVector("WaveSpeed");
            var scale = sharedMaterial.GetFloat("_WaveScale");

            var t = (Time.time/20f);
            var offset = (vector*(t*scale));
            // Repeat wraps each component into the range [0,1), e.g. 2.3 becomes 0.3, so the
            // offset stays small as time grows.
            var offsetClamped = new Vector4(Mathf.Repeat(offset.x, 1.0f), Mathf.Repeat(offset.y, 1.0f), Mathf.Repeat(offset.z, 1.0f), Mathf.Repeat(offset.w, 1.0f));
            // Writing to the shared material changes every object that uses it.
            sharedMaterial.SetVector("_WaveOffset", offsetClamped);

        }
    }
}
