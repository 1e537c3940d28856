using UnityEngine;

/// <summary>
/// A spark that spins 2 degrees per fixed step and travels a cubic Bezier curve through four random
/// points over about four seconds. Meanwhile it pulses between its starting scale and 1.5 times
/// that scale. When the curve ends it stops pulsing, shrinks each step and destroys its own object.
/// </summary>
public class ElectroBlickAnimation : MonoBehaviour {
    public Vector3 localScaleMin, localScaleMax;
    public bool scaleDir;
    public float scaleCoef;
    public float maxZ;
    public float step;

    private Vector3 p0, p1, p2, p3;
    bool destroy;

    void Start() {
        localScaleMin = transform.localScale;
        localScaleMax = localScaleMin * 1.5f;
        if (transform.position.x < 0)
            maxZ = -2f;
        else
            maxZ = 1.9f;
        scaleCoef = 1.1f;
        scaleDir = false;
        destroy = false;
        step = 0f;
        // Control points lie at y -1.4, with x from -10 to 10 and z from -7 to 3.
        p0 = new Vector3(Random.value * 20f - 10f, -1.4f, Random.value * 10f - 7f);
        p1 = new Vector3(Random.value * 20f - 10f, -1.4f, Random.value * 10f - 7f);
        p2 = new Vector3(Random.value * 20f - 10f, -1.4f, Random.value * 10f - 7f);
        p3 = new Vector3(Random.value * 20f - 10f, -1.4f, Random.value * 10f - 7f);
    }

    void FixedUpdate() {
        transform.Rotate(0f, 2f, 0f);
        if (step < 1f) {
            // In FixedUpdate, Time.deltaTime is the fixed step, so step reaches 1 after about 4
            // seconds. For example, a 0.02 step takes about 200 updates.
            step += Time.deltaTime / 4f;
            transform.position = CalculateBezierPoint(step, p0, p1, p2, p3);
        }
        else if (!destroy)
            destroy = true;
        if (destroy) {
            // Shrinks by 1.1 each step until the next shrink would bring x below 0.01, then
            // destroys the object.
            if (transform.localScale.x / scaleCoef < 0.01f)
                Destroy(gameObject);
            else
                transform.localScale /= scaleCoef;
        }
        else { 
            if (!scaleDir) {
                // From scale 1, growth gives 1.1, 1.21, 1.331 and 1.4641. The next would be about
                // 1.61, which passes 1.5, so it snaps to 1.5 and starts shrinking back.
                if (transform.localScale.x * scaleCoef < localScaleMax.x)
                    transform.localScale *= scaleCoef;
                else {
                    transform.localScale = localScaleMax;
                    scaleDir = true;
                }
            }
            else {
                if (transform.localScale.x / scaleCoef > localScaleMin.x)
                    transform.localScale /= scaleCoef;
                else {
                    transform.localScale = localScaleMin;
                    scaleDir = false;
                }
            }
        }
    }

    Vector3 CalculateBezierPoint(float t, Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3) {
        // Cubic Bernstein weights: t = 0 returns p0, t = 1 returns p3, and t = 0.5 weights the
        // points 0.125, 0.375, 0.375 and 0.125.
        float u = 1 - t;
        float tt = t * t;
        float uu = u * u;
        float uuu = uu * u;
        float ttt = tt * t;

        Vector3 p = uuu * p0; //first term
        p += 3 * uu * t * p1; //second term
        p += 3 * u * tt * p2; //third term
        p += ttt * p3; //fourth term

        return p;
    }   
}
