#!/usr/bin/env python3
"""Creates the sample SQLite database (schema.sql, then sample.sql) unless the file exists: create.py [PATH]."""
import os, sqlite3, sys

here = os.path.dirname(os.path.abspath(__file__))
path = sys.argv[1] if len(sys.argv) > 1 else os.path.join(here, "sample.db")
if not os.path.exists(path):
    with sqlite3.connect(path) as db:
        for name in ("schema.sql", "sample.sql"):
            with open(os.path.join(here, name), encoding="utf-8") as f:
                db.executescript(f.read())
    print("created", path)
