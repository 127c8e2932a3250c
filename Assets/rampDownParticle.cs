/*
 * Keeps a legacy particle emitter silent until delayTime runs out, then lets it emit; after
 * delayPlusTime more seconds, it scales the saved emission rates by a factor that falls to zero.
 */
using UnityEngine;

[System.Serializable]
public class rampDownParticle : MonoBehaviour
{

    public float rampDownTime = 1f;

    public float delayTime;
    public float delayPlusTime;

    private float origMinEmission;
    private float origMaxEmission;

    public void Start()
    {
        this.origMinEmission = this.particleEmitter.minEmission;
        this.origMaxEmission = this.particleEmitter.maxEmission;
        this.particleEmitter.emit = false;
    }

    public void Update()
    {
        // delayTime keeps falling below zero until the sum reaches zero, so with 2 and 1, emission
        // starts at 2s and the ramp starts at 3s.
        if ((this.delayTime + this.delayPlusTime) > 0)
        {
            this.delayTime -= Time.deltaTime;
        }
        if ((this.delayTime <= 0) && (!this.particleEmitter.emit))
        {
            this.particleEmitter.emit = true;
        }
        if ((this.delayTime + this.delayPlusTime) <= 0)
        {
            // The factor starts at rampDownTime itself, so the default of 1 fades from the full
            // rate to nothing in one second.
            this.particleEmitter.minEmission = (this.origMinEmission * this.rampDownTime);
            this.particleEmitter.maxEmission = (this.origMaxEmission * this.rampDownTime);
            this.rampDownTime -= Time.deltaTime;
            if (this.rampDownTime < 0)
            {
                this.rampDownTime = 0;
            }
        }
    }

    public void Main()
    {
    }
}
