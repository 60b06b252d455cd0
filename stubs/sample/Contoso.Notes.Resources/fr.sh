#!/bin/sh
echo "Contoso Notes (fr) started"
