#!/bin/sh
echo "Quick Note started"
