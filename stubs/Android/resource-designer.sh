#!/usr/bin/env bash
# Makes an Android head's Resources/Resource.Designer.cs from its Resources folder and manifest with
# Debian's aapt (packages aapt and android-framework-res), as Xamarin.Android's build does: file names
# go to aapt lowercased and keep their own case in the designer.
# Usage: stubs/Android/resource-designer.sh <head folder> <namespace>
set -euo pipefail
head=$1; ns=$2; work=$(mktemp -d)
cp -r "$head/Resources" "$work/res"
rm -f "$work"/res/*.cs
for f in "$work"/res/*/*; do
	lower="$(dirname "$f")/$(basename "$f" | tr 'A-Z' 'a-z')"
	[ "$f" = "$lower" ] || mv "$f" "$lower"
done
aapt package -f -m -J "$work" -M "$head/Properties/AndroidManifest.xml" -S "$work/res" \
	-I /usr/share/android-framework-res/framework-res.apk --output-text-symbols "$work" >/dev/null
python3 - "$work/R.txt" "$head/Resources" "$ns" > "$head/Resources/Resource.Designer.cs" <<'PY'
import os, sys
rtxt, res, ns = sys.argv[1:]
names = {os.path.splitext(f)[0].lower(): os.path.splitext(f)[0] for d in os.listdir(res) if os.path.isdir(os.path.join(res, d)) for f in os.listdir(os.path.join(res, d))}
classes = {}
for line in open(rtxt):
    kind, typ, name, value = line.split()[:4]
    if kind == "int":
        classes.setdefault(typ, []).append((names.get(name, name) if typ in ("layout", "drawable") else name, int(value, 16)))
print("#pragma warning disable 1591\n\nnamespace %s {\n\n\t[System.CodeDom.Compiler.GeneratedCodeAttribute(\"Xamarin.Android.Build.Tasks\", \"1.0.0.0\")]\n\tpublic partial class Resource {" % ns)
for typ in sorted(classes):
    print("\n\t\tpublic partial class %s {" % {"id": "Id", "attr": "Attribute"}.get(typ, typ.capitalize()))
    for name, value in sorted(classes[typ]):
        print("\n\t\t\t// aapt resource value: 0x%x\n\t\t\tpublic const int %s = %d;" % (value, name, value))
    print("\t\t}")
print("\t}\n}")
PY
rm -rf "$work"
