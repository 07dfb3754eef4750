/*
 * One row of the texture list: a texture's name and its count of different sizes.
 */
namespace TransgenTextureSize
{
    public class TextureData
    {
        public string Name { get; set; }
        public int DifferentSizes { get; set; }

        public TextureData(string name, int differentSizes)
        {
            Name = name;
            DifferentSizes = differentSizes;
        }
    }
}
