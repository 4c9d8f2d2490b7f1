#!/usr/bin/env python3
"""Stand-in for the update server: lays out a folder that a plain static file server serves.

    publish.py ROOT PROJECT SOURCE [--version 010000] [--app-version 010001] [--updater EXE]
        PROJECT is the address folder of the project: store_management (1), cashserver (2),
        pos (3) or selfpos (4). SOURCE is the folder with the files of the new release.
        Writes ROOT/PROJECT/data/<path>.upd (a copy of each file), ROOT/PROJECT/map.txt
        ("\\<path>.upd;<SHA-1 as BitConverter prints it>;<size>" a line, computed from the
        files) and ROOT/updater/ver.json with the updater's version ("010000" is 1.0.0).
        --app-version also writes the manifests that 002's and 001's update checks read for
        PROJECT, with that version; --updater copies EXE (003's Ixdator.exe) to the addresses
        where 002 and 001 fetch the updater.
    python3 -m http.server 8000 --bind 127.0.0.1 --directory ROOT
        serves it; Ixdator.exe.config's update_server then reads http://127.0.0.1:8000/
"""
import argparse, hashlib, json, os, shutil

ap = argparse.ArgumentParser()
ap.add_argument("root"); ap.add_argument("project"); ap.add_argument("source")
ap.add_argument("--version", default="010000")
ap.add_argument("--app-version"); ap.add_argument("--updater")
a = ap.parse_args()
MANIFESTS = {"cashserver": ["products/welvobex/download/app.json", "api2/downloads/GarviDexUpdate.json"],
             "pos": ["products/welvobex/download/pos.json", "public/welvobex-pos-update.json"],
             "selfpos": ["products/welvobex/download/selfpos.json"]}
UPDATERS = ["estore/afiles/_updater.exe", "public/restart-revospos.exe"]

def manifest(rel, version):
    os.makedirs(os.path.dirname(os.path.join(a.root, rel)), exist_ok=True)
    with open(os.path.join(a.root, rel), "w") as f:
        json.dump({"version": version, "date": "2026-01-01T00:00:00", "url": "", "comment": ""}, f)

data = os.path.join(a.root, a.project, "data")
shutil.rmtree(data, ignore_errors=True)
os.makedirs(os.path.join(a.root, a.project), exist_ok=True)
lines = []
for folder, _, files in os.walk(a.source):
    for name in sorted(files):
        full = os.path.join(folder, name)
        rel = os.path.relpath(full, a.source)
        body = open(full, "rb").read()
        digest = "-".join("%02X" % b for b in hashlib.sha1(body).digest())
        lines.append("\\%s.upd;%s;%d" % (rel.replace("/", "\\"), digest, len(body)))
        target = os.path.join(data, rel + ".upd")
        os.makedirs(os.path.dirname(target), exist_ok=True)
        shutil.copyfile(full, target)
with open(os.path.join(a.root, a.project, "map.txt"), "w", newline="") as f:
    f.write("".join(l + "\r\n" for l in lines))
manifest("updater/ver.json", a.version)
for rel in MANIFESTS.get(a.project, []) if a.app_version else []:
    manifest(rel, a.app_version)
for rel in UPDATERS if a.updater else []:
    os.makedirs(os.path.dirname(os.path.join(a.root, rel)), exist_ok=True)
    shutil.copyfile(a.updater, os.path.join(a.root, rel))
print("published %d files of %s" % (len(lines), a.project))
