#!/usr/bin/env python3
# Stand-in for the maker's component packages: writes the sample packages the local update server serves.
"""Writes into this folder:
  Express3DUpdate_2.msi  product update, state 2. Stand-in package format: a zip archive whose entries are the files to
                         place under the program folder, with the package properties (ProductCode=, ProductName=,
                         ProductVersion=, ComponentName=, State=) as text in the zip comment, where the msi.dll stand-in
                         (stubs/Msi) reads them. DRARINIXInstall (stubs/DRARINIXInstall) unpacks it into the program folder.
  SampleFiles.zip        extra component "Sample Files": entries are paths under the program folder (UnZipApi extracts a
                         component zip there): the folder "Sample Files" (named like the component, which
                         MSIClassUpdateManager's uninstall removes) and the installed record installertemp/SampleFiles.
  CADTranslators.zip     extra component "CAD Translators" (needed by Export), made the same way: the folder
                         "CAD Translators" and the record installertemp/CADTranslators.
  VendorSamples.zip      custom component "Vendor Samples" (category CUSTOMCOMPONENT: listed in Add/Remove only once it is
                         installed), made the same way: the folder "Vendor Samples" and the record installertemp/VendorSamples.
  VendorSamples.escomp   the installation file a vendor sends for it, read by Add/Remove's Install Custom Component(s):
                         its component list as XML, every byte shifted up by 40 (the format DRARINIXUpdateWizard reads).
  Highlights_2.png       blank highlight image named by MGR_AuxiliaryFiles.
Run: python3 make-packages.py (deterministic output)."""
import os
import struct
import zipfile
import zlib

HERE = os.path.dirname(os.path.abspath(__file__))
STAMP = (2026, 1, 1, 0, 0, 0)
PRODUCT_CODE = "{6F0B1C52-3E1D-4C7A-9A51-2D0E8B7F4A10}"

STATE2_RECORD = """<?xml version="1.0" encoding="utf-8"?>
<DRARINIX_List>
  <State>2</State>
  <BuildNumber>20260201</BuildNumber>
  <DRARINIX_MGR Type="Express3D">
    <MGR_Category>BASE</MGR_Category>
    <MGR_Size>0.01</MGR_Size>
    <MGR_CommandLineOptions></MGR_CommandLineOptions>
    <MGR_Restart>0</MGR_Restart>
    <MGR_DownloadURL>http://127.0.0.1:8731/update/Express3DUpdate_2.msi</MGR_DownloadURL>
    <MGR_PID>""" + PRODUCT_CODE + """</MGR_PID>
    <MGR_InstallStatus>Yes</MGR_InstallStatus>
  </DRARINIX_MGR>
</DRARINIX_List>
"""

SAMPLE_RECORD = """<?xml version="1.0" encoding="utf-8"?>
<DRARINIX_List>
  <State>1</State>
</DRARINIX_List>
"""


def write_zip(name, entries, comment=b""):
    path = os.path.join(HERE, name)
    with zipfile.ZipFile(path, "w", zipfile.ZIP_DEFLATED) as z:
        for entry, text in entries:
            info = zipfile.ZipInfo(entry, STAMP)
            info.compress_type = zipfile.ZIP_DEFLATED
            info.external_attr = 0o644 << 16
            z.writestr(info, text)
        z.comment = comment
    print("wrote", path)


def write_png(name, width=64, height=64):
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data) & 0xFFFFFFFF)
    raw = b"".join(b"\x00" + b"\xff\xff\xff" * width for _ in range(height))
    png = b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0)) \
        + chunk(b"IDAT", zlib.compress(raw, 9)) + chunk(b"IEND", b"")
    path = os.path.join(HERE, name)
    with open(path, "wb") as f:
        f.write(png)
    print("wrote", path)


write_zip("Express3DUpdate_2.msi",
          [("installertemp/Express3D", STATE2_RECORD),
           ("UpdateNotes.txt", "Express3D update, state 2 (sample package of the local update server).\n")],
          ("\nProductCode=" + PRODUCT_CODE + "\nProductName=Express3D\nProductVersion=1.0.2\n"
           "ComponentName=Express3D\nState=2\n").encode("ascii"))
write_zip("SampleFiles.zip",
          [("Sample Files/readme.txt", "Sample Files component (sample package of the local update server).\n"),
           ("installertemp/SampleFiles", SAMPLE_RECORD)])
write_zip("CADTranslators.zip",
          [("CAD Translators/readme.txt", "CAD Translators component (sample package of the local update server).\n"),
           ("installertemp/CADTranslators", SAMPLE_RECORD)])
write_zip("VendorSamples.zip",
          [("Vendor Samples/readme.txt", "Vendor Samples custom component (sample package of the local update server).\n"),
           ("installertemp/VendorSamples", SAMPLE_RECORD)])
escomp = b'<?xml-ccecomponents version="1.0"?><DRARINIX_List><MGR_Component>Vendor Samples</MGR_Component></DRARINIX_List>'
with open(os.path.join(HERE, "VendorSamples.escomp"), "wb") as f:
    f.write(bytes(b + 40 for b in escomp))
print("wrote", os.path.join(HERE, "VendorSamples.escomp"))
write_png("Highlights_2.png")
