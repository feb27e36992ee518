// Scene 0 as the example builds it: its scene file is not in the repository, so the objects are made
// here from the project's own scripts, with blank placeholders for the missing art and sound.
using System.Reflection;
using UnityEngine;

public static class Scene0
{
    public static void Build()
    {
        Add<Robot>(0f, 0f);
        Add<Levelnum0>(0f, 0f);
        // Each wall cell sits where Wall.Start reads it: columns 20-39 lie below y -10.
        for (int y = 0; y < 20; y++)
            for (int x = 0; x < 40; x++)
                Add<Wall>(x < 20 ? x * 0.24f : (x - 20) * 0.24f, x < 20 ? -y * 0.24f : -10f - y * 0.24f);
        Add<Box1>(0f, 0f);
        Add<Okplace1>(0f, 0f);
        // Stream slots 0-29 along one row, the falling slots 30-59 one row below.
        for (int slot = 0; slot < 60; slot++)
        {
            var animal = Add<Animal>(0f, 0f);
            animal.isnake = slot; animal.xpos = slot % 30; animal.ypos = slot / 30;
            var bnimal = Add<Bnimal>(0f, 0f);
            bnimal.isnake = slot; bnimal.xpos = slot % 30; bnimal.ypos = slot / 30;
        }
        // Lanes 1-3 stand at their crossings, slots 4, 11 and 18.
        for (int lane = 0; lane < 4; lane++)
        {
            var noe = Add<Noe>(0f, 0f);
            noe.inoe = lane; noe.xpos = 7 * lane - 3; noe.ypos = 2;
        }
        Add<labeltext>(0f, 0f).gameObject.AddComponent<AudioSource>();
        Add<labelTST>(0f, 0f);
        Add<Background_info>(0f, 0f);
        Add<buttonx>(0f, 0f);
        Add<buttondown>(0f, 0f);
        Add<buttonleft>(0f, 0f);
        Add<buttonundo>(0f, 0f);
        Add<buttonlplus>(0f, 0f);
        Add<buttonright>(0f, 0f);
        Add<buttonup>(0f, 0f);
        Add<buttonlminus>(0f, 0f);
        Add<navigation>(0f, 0f);
        Add<levcompleted>(6.9f, -15.14f);
        Add<levnocompl>(12f, 2f);
        Add<Alien>(0f, 0f);
        Add<Sprite00>(0f, 0f);
    }

    /// <summary>An object at (x, y) with a blank sprite and the script T, whose public Sprite, AudioClip
    /// and GUIStyle fields are filled as Unity's serializer would.</summary>
    static T Add<T>(float x, float y) where T : MonoBehaviour, new()
    {
        var obj = new GameObject(typeof(T).Name);
        obj.transform.position = new Vector3(x, y, 0f);
        obj.AddComponent<SpriteRenderer>().sprite = Blank(typeof(T).Name);
        var script = obj.AddComponent<T>();
        foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(Sprite))
                field.SetValue(script, Blank(field.Name));
            else if (field.FieldType == typeof(AudioClip))
                field.SetValue(script, new AudioClip { name = field.Name });
            else if (field.FieldType == typeof(GUIStyle))
                field.SetValue(script, new GUIStyle());
        }
        return script;
    }

    static Sprite Blank(string name) => new Sprite { name = name, texture = new Texture2D(4, 4) { name = name } };
}
