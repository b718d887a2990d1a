// Stands in for the Unity engine: UnityEngine.Material, a data holder for a shader and its
// named properties (colours, textures, floats, vectors); nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        Dictionary<string, object> properties = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            properties = new Dictionary<string, object>(source.properties);
        }

        public Shader shader { get; set; }

        /// <summary>
        /// This is always 1 here, whereas Unity gives the number of passes of the material's
        /// shader.
        /// </summary>
        public int passCount
        {
            get { return 1; }
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        // The shaders' property lists are not here: every property is taken to exist.
        public bool HasProperty(string propertyName)
        {
            return true;
        }

        public void SetColor(string propertyName, Color value)
        {
            properties[propertyName] = value;
        }

        public Color GetColor(string propertyName)
        {
            object value;
            return properties.TryGetValue(propertyName, out value) && value is Color ? (Color)value : Color.white;
        }

        public void SetTexture(string propertyName, Texture value)
        {
            properties[propertyName] = value;
        }

        public Texture GetTexture(string propertyName)
        {
            object value;
            return properties.TryGetValue(propertyName, out value) ? value as Texture : null;
        }

        public void SetFloat(string propertyName, float value)
        {
            properties[propertyName] = value;
        }

        public float GetFloat(string propertyName)
        {
            object value;
            return properties.TryGetValue(propertyName, out value) && value is float ? (float)value : 0f;
        }

        public void SetVector(string propertyName, Vector4 value)
        {
            properties[propertyName] = value;
        }

        /// <summary>
        /// Nothing is set up for drawing here and the answer is always true, whereas Unity
        /// activates the pass for rendering and can return false.
        /// </summary>
        public bool SetPass(int pass)
        {
            return true;
        }
    }
}
