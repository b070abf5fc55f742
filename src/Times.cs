/*
 * Converts a distance into a time using descending thresholds paired by index. For 40 the first
 * threshold it exceeds is 30, giving 2; distances of 15 or less give 0.
 */
using UnityEngine;

public static class Times {

    public static int[] distances = { 150, 100, 50, 30, 25, 15 };
    public static float[] times = { 13, 8, 4, 2, 1, 0.5f };

    public static float DistanceCheck(float distance)
    {
        for (int a = 0; a < distances.Length; a++)
        {
            if ( distance > distances[a]) { return times[a]; }
        }
        return 0;
    }

}
