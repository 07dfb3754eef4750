/*
 * Checks that the ViewModel loads textures from an XML file next to the test binaries when it is
 * constructed, and fills its instance list for the selected texture when getInstanceData is
 * called. Each test writes or deletes that file before building a ViewModel, so neither depends on
 * what the other left behind.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace TransgenTextureSize.Tests
{
    public class ViewModelTests
    {
        // The same path the ViewModel reads; under Mono's test host BaseDirectory has no trailing separator.
        static readonly string SearchFile = AppDomain.CurrentDomain.BaseDirectory + "matchingTextures.xml";

        [Fact]
        public void ListsTexturesAndTheInstancesOfTheSelectedOne()
        {
            // The file has to exist before construction, because the texture list is checked right
            // after the constructor.
            File.WriteAllText(SearchFile,
                "<Textures>" +
                "<Texture name=\"wall\" differentSizes=\"2\">" +
                "<Size value=\"512\"><Instance name=\"house\" type=\"diffuse\" /></Size>" +
                "<Size value=\"1024\"><Instance name=\"tower\" type=\"normal\" /><Instance name=\"gate\" type=\"diffuse\" /></Size>" +
                "</Texture>" +
                "<Texture name=\"grass\" differentSizes=\"0\" />" +
                "</Textures>");
            ViewModel viewModel = new ViewModel();

            Assert.Equal(new[] { "wall 2", "grass 0" }, viewModel.TextureList.Select(t => t.Name + " " + t.DifferentSizes));

            viewModel.SelectedTextureItem = viewModel.TextureList[0];
            // Setting the selection is not enough on its own; the test calls getInstanceData, as
            // the grid's selection handler does.
            viewModel.getInstanceData();
            Assert.Equal(new[] { "house 512 diffuse", "tower 1024 normal", "gate 1024 diffuse" },
                viewModel.InstanceList.Select(i => i.Name + " " + i.Size + " " + i.Type));

            viewModel.SelectedTextureItem = viewModel.TextureList[1];
            viewModel.getInstanceData();
            // A texture with no Size children gives an empty list, which replaces the three rows
            // from the previous selection.
            Assert.Empty(viewModel.InstanceList);
        }

        [Fact]
        public void LeavesBothListsEmptyWithoutTheFile()
        {
            File.Delete(SearchFile);
            ViewModel viewModel = new ViewModel();

            Assert.Empty(viewModel.TextureList);
            Assert.Empty(viewModel.InstanceList);
        }
    }
}
