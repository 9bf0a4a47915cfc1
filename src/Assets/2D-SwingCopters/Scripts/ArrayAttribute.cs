using UnityEngine;

// Marks an array for its inspector drawer (X_CRS.IGroup); it changes nothing at run time.
public class ArrayAttribute : PropertyAttribute {
}
