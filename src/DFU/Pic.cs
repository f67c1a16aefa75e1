/*
 * Bundles an image with a string id as one value-type record.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.Net.NetworkInformation;
using System.CodeDom.Compiler;
using CmdPrompt;
using ProcessWrapperAPI;

namespace DFU
{
    public struct Pic
    {
        public Image picture;
        public String id;
    }
}
