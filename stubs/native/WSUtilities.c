/* Stand-in for WSUtilities.dll, the vendor library that reads the product's Customization.xml (not
   available; its file format is not known). It reads no customization file, so the program keeps
   its own default pages and settings (BLL.Configs.AgentMgr). */

int LoadCustomizeXMLFileW(const unsigned short *fileName)
{
    (void)fileName;
    return 0;
}
