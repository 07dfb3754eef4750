/*
 * One row of the instance list: an instance's name, the size value it is listed under, and its
 * type.
 */
namespace TransgenTextureSize
{
    public class InstanceData
    {
        public string Name { get; set; }
        public int Size { get; set; }
        public string Type { get; set; }

        public InstanceData(string name, int size, string type)
        {
            Name = name;
            Size = size;
            Type = type;
        }
    }
}
